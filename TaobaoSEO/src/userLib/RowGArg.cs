using System.Collections.Generic;

namespace userLib
{
    /// <summary>
    /// One row for SQLiteDBHelper.InsertMore: values looked up by column name.
    /// </summary>
    public class RowGArg
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object this[string name]
        {
            get { return values[name]; }
            set { values[name] = value; }
        }
    }
}
