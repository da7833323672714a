/*
 * Event arguments that carry one integer, kept in the public arg field.
 */
using System;

namespace TaobaoSEO.FilterWord
{
    public class MEventArgs : EventArgs
    {
        public int arg = 0;

        public MEventArgs(int Arg)
        {
            arg = Arg;
        }
    }
}
