/*
 * Declares an empty class with no members or behavior.
 */
namespace AppGlobals
{
    class PlaceholderClass
    {
    }
}
