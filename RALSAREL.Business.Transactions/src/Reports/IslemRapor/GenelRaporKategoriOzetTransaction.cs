/*
 * Calls rpt_fun_kategori_ozeti with a user list, a single parent id, a parent id list and a date
 * range taken from a GenelRaporKategoriOzetRequest. It returns the first table's rows as GrupBilgi
 * items in KategoriOzet and reports failure, without logging, on any exception.
 */
using System;

using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;

using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

using System.Collections.Generic;


namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{
    public class GenelRaporKategoriOzetTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GenelRaporKategoriOzetRequest RequestMsg = RequestMessage as GenelRaporKategoriOzetRequest;
            GenelRaporKategoriOzetResponse ResponseMsg = new GenelRaporKategoriOzetResponse();
            var DbExecuter = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag PBag = new ParameterBag();
                PBag.AddNewParameter("_user_id_list", RequestMsg.UserList);
                PBag.AddNewParameter("_parent_id", RequestMsg.ParentId);
                PBag.AddNewParameter("_parent_id_list", RequestMsg.ParentIdList);
                // Unlike most reports here, the dates are bound as received, without the
                // ConvertHelper min/max helpers, so whatever value the request holds reaches the
                // database function unchanged.
                PBag.AddNewParameter("_baslangic_tarih", RequestMsg.BaslangicTarihi);
                PBag.AddNewParameter("_bitis_tarih", RequestMsg.BitisTarihi);

                var RBag = DbExecuter.ExecuteSpReader("rpt_fun_kategori_ozeti", PBag);
                // KategoriOzet is preset to an empty list, so a result without a value returns no
                // categories instead of null.
                ResponseMsg.KategoriOzet = new List<GrupBilgi>();

                if (RBag.HasValue)
                {
                    List<GrupBilgi> KategoriOzet = MappingHelper.MapMultipleObject<GrupBilgi>(RBag.FirstTable);
                    ResponseMsg.KategoriOzet = KategoriOzet;
                }
                ResponseMsg.IsTransactionSuccess = true;

            }
            catch (Exception)
            {
                ResponseMsg.IsTransactionSuccess = false;
            }

            return ResponseMsg;


        }
    }
}
