namespace userLib
{
    /// <summary>
    /// Entry of the main form's trend list; the list is declared but nothing fills or reads it,
    /// so the class has no members.
    /// </summary>
    public class XYTJ
    {
    }
}
