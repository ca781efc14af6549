/*
 * Two parallel static lists: archive file names and database file names. Both hold ten entries
 * whose base names appear in the same order, so position i in one list names the same item as
 * position i in the other.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.Constants
{
    public class DownloadConstants
    {
        public DownloadConstants()
        {
        }

        /// <summary>
        /// Keep this list in step with RxDbNameList. Adding, removing or reordering a name here
        /// without doing the same there breaks the pairing by position.
        /// </summary>
        public static List<string> DownloadFiles = new List<string>{"HtmlArsiv.7z", "Hukuksal.7z", "MustDozAsim.7z", "MustahzarKt.7z", "MustahzarKub.7z", "MustahzarProspektus.7z", "Resim.7z", "ResimArsiv.7z", "RxAra.7z", "data.7z" };
        public static List<string> RxDbNameList = new List<string> { "HtmlArsiv.db", "Hukuksal.db", "MustDozAsim.db", "MustahzarKt.db", "MustahzarKub.db", "MustahzarProspektus.db", "Resim.db", "ResimArsiv.db", "RxAra.db", "data.db" };

    }
}
