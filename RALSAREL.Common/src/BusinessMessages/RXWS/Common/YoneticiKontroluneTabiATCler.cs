/*
 * Exposes one shared static list of two code strings; readonly fixes only the reference, not the
 * list's contents.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.RXWS.Common
{
    public static class YoneticiKontroluneTabiATCler
    {
        public readonly static List<string> ATCList = new List<string> { "J01XE01", "J01XX05" };
    }
}
