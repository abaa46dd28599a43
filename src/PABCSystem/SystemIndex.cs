/*
 * Pairs an integer index with an inverted flag; IndexValue reads and writes the integer,
 * IsInverted only reads the flag.
 */
using PABCSystem;

namespace PABCSystem
{
    public class SystemIndex
    {
        internal int val;
        internal bool inverted;
        public int IndexValue { get { return val; } set { val = value; } }
        public bool IsInverted { get { return inverted; } }
        public SystemIndex(int val, bool inverted)
        {
            this.val = val;
            this.inverted = inverted;
        }
        protected internal SystemIndex() { }
    }

}
