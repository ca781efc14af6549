/*
 * Builds a detailed sales summary listing from thirteen request values: two date ranges, a product
 * id list, patient, a sold-quantity range, institution, doctor, operation type, an
 * institution-only flag and customer group. These are bound as parameters of
 * rpt_fun_satis_ozet_list_getir_detayli. The first result table is mapped to GenelSatisRaporRpt
 * rows in SatisOzetBilgi. Errors are logged through Logger and reported through
 * IsTransactionSuccess.
 */
#region USING REGION

using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Selling.Reports;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using System.Linq;

#endregion USING REGION

namespace RALSAREL.Business.Transactions.Reports.Buying
{
    public class RptSatisOzetBilgiSelectListDetailTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            // The request type is RptUrunselSatisListDetailRequest but the response type is
            // RptGenelSatisDetaylariResponse. A request of any other type becomes null here, and
            // the try block turns the resulting exception into a failed response.
            RALSAREL.Common.BusinessMessages.Selling.Reports.RptUrunselSatisListDetailRequest Request = RequestMessage as RALSAREL.Common.BusinessMessages.Selling.Reports.RptUrunselSatisListDetailRequest;
            RALSAREL.Common.BusinessMessages.Selling.Reports.RptGenelSatisDetaylariResponse Response = new RALSAREL.Common.BusinessMessages.Selling.Reports.RptGenelSatisDetaylariResponse();
            ICommandExecuter commandExecuter = Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_baslangic_tarihi", Request.baslangic_tarihi);
                parameterBag.AddNewParameter("_bitis_tarihi", Request.bitis_tarihi);
                // UrunIdList is flattened to its urun_id values. Because of the null-conditional,
                // a missing list is passed as a null parameter instead of throwing. Ids are kept
                // in order with duplicates, so items with ids 5, 8 and 5 become [5, 8, 5].
                parameterBag.AddNewParameter("_urun_id_list", Request.UrunIdList?.Select(x => x.urun_id).ToList());
                parameterBag.AddNewParameter("_hasta_id", Request.HastaId);
                parameterBag.AddNewParameter("_baslangic_tarih_saat", Request.BaslangicTarihSaat);
                parameterBag.AddNewParameter("_bitis_tarih_saat", Request.BitisTarihSaat);
                parameterBag.AddNewParameter("_satilan_miktar_bas", Request.SatMikBas);
                parameterBag.AddNewParameter("_satilan_miktar_bit", Request.SatMikBit);
                parameterBag.AddNewParameter("_kurum_id", Request.KurumId);
                parameterBag.AddNewParameter("_doktor_id", Request.DoktorId);
                parameterBag.AddNewParameter("_islem_tipi", Request.IslemTipi);
                parameterBag.AddNewParameter("_sadece_kuruma_yapilan_satislar", Request.SadeceKurumaYapilanSatislar);
                parameterBag.AddNewParameter("_musteri_grup_id", Request.MusteriGrupId);

                RALSAREL.Data.DBExecuter.DBBases.ResultBag resultBag = commandExecuter.ExecuteSpReader("rpt_fun_satis_ozet_list_getir_detayli", parameterBag);
                if (resultBag.HasValue)
                {                    
                    Response.SatisOzetBilgi = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.Product.GenelSatisRaporRpt>(resultBag.FirstTable).ToList();
                    // Success is set only when the function returned data. On an empty result the
                    // flag is not touched and keeps the response's initial value.
                    Response.IsTransactionSuccess = true;                    
                }
               
            }
            catch (Exception ex)
            {
                Response.IsTransactionSuccess = false;
                Logger.Error("RptSatisOzetBilgiSelectListDetailTransaction'da bir hata oluştu. ", ex);
            }


            return Response;
        }
    }
}
