/*
 * Carries the parameters of a slice: a situation code, start, end, step and count, with flags for
 * an inverted start and end.
 */
using System.Linq;
using PABCSystem_implementation______;

namespace PABCSystem_implementation______
{
	public class SliceType
	{
		internal int situation;
		internal int from;
		internal int to;
		internal int step;
		internal int count;
		internal bool fromInverted;
		internal bool toInverted;
		/// <summary>
		/// Step defaults to 1, both inverted flags start false and count starts at -1.
		/// </summary>
		internal SliceType(int sit, int f, int t, int st = 1)
		{
			situation = sit;
			from = f;
			to = t;
			fromInverted = false;
			toInverted = false;
			step = st;
			count = -1;
		}
		protected internal SliceType() { }
	}
}
