/*
 * Holds a set of types kept separately for each thread.
 */
using System;
using System.Collections.Generic;

namespace PABCSystem_implementation______
{
    public class NotPinnableWrapper
    {
        [ThreadStatic]
        internal static HashSet<Type> notPinnableTypes;
    }
}
