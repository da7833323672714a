namespace YingLuo.Common
{
    /// <summary>
    /// The lenient converters (unparsable gives 0, "" or DateTime.MinValue) under the name the
    /// callers use; they are userLib.ConvertHelper1's.
    /// </summary>
    public class ConvertHelper : userLib.ConvertHelper1
    {
    }
}
