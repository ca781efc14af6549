/*
 * Extension that calls a callback for each position an ArrayTraverse walker yields.
 */
using System;

namespace RALSAREL.Common.Helpers.ArrayExtensions
{
    public static class ArrayExtensions
    {
        public static void ForEach(this Array array, Action<Array, int[]> action)
        {
            // Needed because the do-while calls the action before its first Step check.
            if (array.LongLength == 0) return;
            ArrayTraverse walker = new ArrayTraverse(array);
            do action(array, walker.Position);
            while (walker.Step());
        }
    }
}
