/*
 * Pairs a string name with an int num through unchecked get/set properties, which default to null
 * and 0.
 */
namespace AlterData
{
    public class temp
    {
        private string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _num;

        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
    }
}
