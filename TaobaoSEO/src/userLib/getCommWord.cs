/*
 * Holds a name and an integer num that starts at zero, so a new instance reports a count of 0 and
 * a null name.
 */
namespace userLib
{
    public class getCommWord
    {
        /// <summary>
        /// 关键词
        /// </summary>
        string _name;
        /// <summary>
        /// 词数
        /// </summary>
        int _num = 0;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
    }
}
