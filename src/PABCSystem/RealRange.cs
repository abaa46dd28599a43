/*
 * Holds a pair of doubles as a low and a high bound, prints them as "low..high", and compares two
 * instances by both bounds, hashing them with XOR.
 */
using System;
using PABCSystem;

namespace PABCSystem
{
	public class RealRange
	{
		internal double l;
		internal double h;
		public double Low { get { return l; } }
		public double High { get { return h; } }
		public RealRange(double l, double h)
		{
			this.l = l;
			this.h = h;
		}
		protected internal RealRange() { }
		public override string ToString()
		{
			return String.Format("{0}..{1}", l, h);
		}

		public override bool Equals(object o)
		{
			var op = (RealRange)o;
			return l == op.l && h == op.h;
		}

		public override int GetHashCode()
		{
			return l.GetHashCode() ^ h.GetHashCode();
		}
	}
}
