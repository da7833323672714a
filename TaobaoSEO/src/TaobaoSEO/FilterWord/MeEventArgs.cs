using System;

namespace TaobaoSEO.FilterWord
{
    /// <summary>
    /// Event data of the word-library and title controls: a few strings (Arg[1] may be null).
    /// MEventArgs, which carries one int, is a different class.
    /// </summary>
    public class MeEventArgs : EventArgs
    {
        public string[] Arg;

        public MeEventArgs(string[] arg)
        {
            this.Arg = arg;
        }
    }
}
