/*
 * Loads the current user's column settings from the database and answers which columns are stored
 * for a given view name. BuildData runs a stored function with the session user id and caches the
 * first returned row in a static field. SutunGetir then deserializes that row's view_name XML into
 * View and ViewName objects and returns the Sutun list for the matching Adi. BuildData must run
 * first; until it succeeds, SutunGetir works from the empty object created at type load.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Common.StaticData.Ayarlar
{
    public static class SutunBilgiAyarlari
    {
        #region Globals

        private static ralsarel_tbl_sutun_bilgi _SutunBilgi = new ralsarel_tbl_sutun_bilgi();
        public static AramaTipi aramaTipi = AramaTipi.Icerir;
        private static List<string> sutunList;

        #endregion
        #region Types

        /// <summary>
        /// Matches XML such as &lt;ViewName
        /// Adi="x"&gt;&lt;Sutun&gt;a&lt;/Sutun&gt;&lt;Sutun&gt;b&lt;/Sutun&gt;&lt;/ViewName&gt;,
        /// where each Sutun element becomes one list entry.
        /// </summary>
        [XmlRoot(ElementName = "ViewName")]
        public class ViewName
        {
            [XmlElement(ElementName = "Sutun")]
            public List<string> Sutun { get; set; }
            [XmlAttribute(AttributeName = "Adi")]
            public string Adi { get; set; }
        }

        [XmlRoot(ElementName = "View")]
        public class View
        {
            [XmlElement(ElementName = "ViewName")]
            public List<ViewName> ViewName { get; set; }
            
        }

        #endregion
        #region Methods

        public static void BuildData()
        {
            // Each rebuild puts the shared search mode back to Icerir.
            aramaTipi = AramaTipi.Icerir;
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_user_id", Session.RalsarelSession.UserId);
                var result = commandExecuter.ExecuteSpReader("fun_sutun_bilgi_selectbykullaniciid", parameterBag);
                // Only a result with a value replaces the cached row; otherwise the previous
                // settings stay in place.
                if (result.HasValue)
                {
                    // Only row 0 is mapped; any further rows are ignored.
                    _SutunBilgi = result.FirstTable.Rows[0].MapSingleObject<ralsarel_tbl_sutun_bilgi>();
                }
            }
            catch (Exception exc)
            {

                // Failures are logged and swallowed, so callers keep whatever settings were cached
                // before.
                exc.SaveExceptionLog("");
            }

        }

        public static List<string> SutunGetir(string view)
        {
            // Cleared first so that a view with no match returns null instead of an earlier call's
            // list.
            sutunList = null;
            if (_SutunBilgi != null && _SutunBilgi.view_name != null && _SutunBilgi.view_name != "")
            {
                var nesne = Serializer.Deserialize(_SutunBilgi.view_name, typeof(View)) as View;

                // Later matches overwrite earlier ones, so the last ViewName with the same Adi
                // decides the result.
                foreach (var item in nesne.ViewName)
                {
                    if (item.Adi == view)
                    {
                        if (sutunList == null)
                        {
                            sutunList = new List<string>();
                        }
                        sutunList = item.Sutun;
                    }
                }


            }
            return sutunList;
        }
        #endregion


    }
}
