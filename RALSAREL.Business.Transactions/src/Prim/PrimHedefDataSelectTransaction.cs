/*
 * Calls one of two database functions with fifteen filter parameters taken from a
 * PrimHedefSecenekSelectRequest. It maps the first result table into a list of
 * ralsarel_tmp_prim_satis_hedef_aylik_analiz. The request's Haftalik flag picks the function, and
 * both functions receive the same parameter bag. Success is set only when the result has a value,
 * so an empty result or a thrown exception leaves ResultList unset.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Prim;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Linq;

namespace RALSAREL.Business.Transactions.Prim
{
    public class PrimHedefDataSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new PrimHedefSecenekSelectResponse();
            var request = RequestMessage as PrimHedefSecenekSelectRequest;

            ICommandExecuter comm = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                #region Parameter Settings
                ParameterBag paramBag = new ParameterBag();
                // Each name must match an argument of the called function. Note the name pairs:
                // UserIdList goes out as _user_id and MesaiGunleri as _days.
                paramBag.AddNewParameter("_user_id",               request.UserIdList);
                paramBag.AddNewParameter("_prim_secenek_tipi",     request.PrimSecenekTipi);
                paramBag.AddNewParameter("_sirali_dagitim",        request.SiraliDagitim);
                paramBag.AddNewParameter("_urun_id_list",          request.UrunIdList);
                paramBag.AddNewParameter("_aciklama",              request.Aciklama);
                paramBag.AddNewParameter("_tum_kullanicilar",      request.TumKullanicilar);
                paramBag.AddNewParameter("_days",                  request.MesaiGunleri);
                paramBag.AddNewParameter("_nobetleri_dahil_etme",  request.NobetleriDahilEtme);
                paramBag.AddNewParameter("_nobet_baslangic",       request.NobetBaslangic);
                paramBag.AddNewParameter("_nobet_bitis",           request.NobetBitis);
                paramBag.AddNewParameter("_ana_kurum_id",          request.AnaKurumId);
                paramBag.AddNewParameter("_kurum_id",              request.KurumId);
                // A null MedulaFaturaTuru is sent as the string "-1". Every other request value,
                // including nulls, is passed unchanged.
                paramBag.AddNewParameter("_medula_fatura_turu",    request.MedulaFaturaTuru != null ? request.MedulaFaturaTuru : "-1");
                paramBag.AddNewParameter("_recete_tipi",           request.ReceteTuru);
                paramBag.AddNewParameter("_max_iskonto",           request.MaxIskonto);

                // Haftalik true calls fun_prim_hedef_hafta_select; false calls
                // fun_prim_hedef_select.
                string dbFunction = request.Haftalik ? "fun_prim_hedef_hafta_select" : "fun_prim_hedef_select";

                ResultBag result = comm.ExecuteSpReader(dbFunction, paramBag);

                // When there is no value, IsTransactionSuccess is not set here, so an empty result
                // is never reported as success.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.ResultList = result.FirstTable.MapMultipleObjectToArray<ralsarel_tmp_prim_satis_hedef_aylik_analiz>().ToList();
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
