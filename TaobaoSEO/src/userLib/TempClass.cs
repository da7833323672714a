namespace userLib
{
    /// <summary>
    /// One traffic source or landing item counted over several days: pv is numeric text
    /// (TempClassPvComparer sorts by it), num the number of days it appeared.
    /// </summary>
    public class TempClass
    {
        public string Name;
        public string pv;
        public string temp;
        public string id;
        public int num;
    }
}
