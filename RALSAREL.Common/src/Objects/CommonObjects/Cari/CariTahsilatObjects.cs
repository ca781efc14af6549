/*
 * Pairs an integer type code with a list of operation ids for a cari collection.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.CommonObjects.Cari
{
    public class CariTahsilatObjects
    {
        public int Tip { get; set; }
        public List<int> IslemIdList { get; set; }

        /// <summary>
        /// Stores the list reference as given, without copying it, so later changes the caller
        /// makes to that list show through here.
        /// </summary>
        public CariTahsilatObjects(int tip, List<int> ıslemIdList)
        {
            Tip = tip;
            IslemIdList = ıslemIdList;
        }
    }
}
