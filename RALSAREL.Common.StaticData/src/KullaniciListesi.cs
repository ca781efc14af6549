/*
 * Keeps the user list loaded from the database and checks whether a machine name is any user's
 * last machine. GetUsers and IsPcOpen reload the list on every call. UserList returns a new List,
 * so adding or removing items there leaves the stored collection unchanged.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.Session;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;


namespace RALSAREL.Common.StaticData
{
    public static class KullaniciListesi
    {
        private static ObservableCollection<ralsarel_tbl_kullanicilar> _UserList = new ObservableCollection<ralsarel_tbl_kullanicilar>();

        public static System.EventHandler eHandlerUrunUpdate;

        /// <summary>
        /// A result without value, or a failed query (silently ignored), leaves the list empty
        /// rather than keeping older users.
        /// </summary>
        public static void BuildData()
        {
            if (_UserList.Count != 0)
            {
                _UserList = new ObservableCollection<ralsarel_tbl_kullanicilar>();
            }

            var commandExecuter = Build.GetCommandExecuter();
            try
            {
                var resultBag = commandExecuter.ExecuteSpReader("fun_kullanicilar_selectall");

                if (resultBag.HasValue)
                {
                    _UserList = new ObservableCollection<ralsarel_tbl_kullanicilar>(resultBag.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_kullanicilar>().ToList());
                }
            }
            catch { }
        }
        public static List<ralsarel_tbl_kullanicilar> UserList
        {
            get { return _UserList.ToList(); }
        }

        /// <summary>
        /// Kullanıcı listesindeki kullanıcıları getirir.
        /// </summary>
        public static List<ralsarel_tbl_kullanicilar> GetUsers()
        {
            BuildData();
            return UserList;
        }

        /// <summary>
        /// Herhangi bir kullanıcı tarafından açılan pc isminin listede olup olmadığını kontrol eder.
        /// </summary>
        public static bool IsPcOpen(string pc_name)
        {
            var _list = GetUsers();
            // The match is an exact string comparison against last_machine_name.
            return _list != null && _list.Any(x => x.last_machine_name == pc_name);
        }
    }
}
