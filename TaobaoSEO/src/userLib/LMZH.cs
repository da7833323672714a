/*
 * Pairs an LMMZ string with a url string; both start null and are stored unchecked.
 */
namespace userLib
{
    public class LMZH
    {
        string _LMmz;
        string _url;
        public string LMMZ
        {
            get { return _LMmz; }
            set { _LMmz = value; }
        }
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
    }
}
