using System;
using PABCSystem;

namespace PABCSystem
{
    /// <summary>
    /// Standard console input; each member reads Console.In as it is at the moment of the call,
    /// so a redirected input is honoured.
    /// </summary>
    public class IOStandardSystem
    {
        public IOStandardSystem() { }

        /// <summary>
        /// The next character of the input without consuming it, or -1 at its end.
        /// </summary>
        public virtual int peek()
        {
            return Console.In.Peek();
        }

        public virtual char read_symbol()
        {
            return (char)Console.In.Read();
        }

        public virtual string ReadLine()
        {
            return Console.In.ReadLine();
        }
    }
}
