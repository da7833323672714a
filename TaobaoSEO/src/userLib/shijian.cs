namespace userLib
{
    /// <summary>
    /// A pair of texts: a day range (from, to) for a request, or a keyword row (count, keyword).
    /// </summary>
    public class shijian
    {
        public string time1;
        public string time2;
    }
}
