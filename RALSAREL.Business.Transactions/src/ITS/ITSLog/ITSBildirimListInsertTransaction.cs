/*
 * Stores a batch of İTS bildirim entries with a single call to fun_its_bildirim_list_insert.
 * Several list-valued request fields (barkodList, seriNoList, durumList, succeedList, partiNoList,
 * manuelBildirimList, glnList, receteNoList, satisIdList) go into one parameter set, alongside
 * single values such as bildirimTipi, bildirimTarihi, bildirim_tr_no, eczaneKodu and hastaTckn.
 * Success mirrors whether the reader returned a value. An empty result and an exception both yield
 * IsTransactionSuccess false, and each is logged when a Logger is attached.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.ITS.Log;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.ITS.ITSLog
{
    public class ITSBildirimListInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ITSBildirimListInsertRequest myRequest = RequestMessage as ITSBildirimListInsertRequest;
            ITSBildirimListInsertResponse myResponse = new ITSBildirimListInsertResponse();

            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameters = new ParameterBag();
                // Text lists are sent with SpecialTypes.Varchar and flag lists with
                // SpecialTypes.Boolean. The GLN, reçete-no and satış-id lists below use plain
                // AddNewParameter with no explicit type.
                parameters.AddNewParameterSpecialType("_global_ticaret_numarasi_list", myRequest.barkodList, SpecialTypes.Varchar);
                parameters.AddNewParameterSpecialType("_seri_numarasi_list", myRequest.seriNoList, SpecialTypes.Varchar);
                parameters.AddNewParameterSpecialType("_durum_list", myRequest.durumList, SpecialTypes.Varchar);
                parameters.AddNewParameterSpecialType("_succeed_list", myRequest.succeedList, SpecialTypes.Boolean);
                parameters.AddNewParameter("_bildirim_tipi", myRequest.bildirimTipi);
                parameters.AddNewParameter("_bildirim_tarih", myRequest.bildirimTarihi);
                parameters.AddNewParameter("_bildirim_tr_no", myRequest.bildirim_tr_no);
                parameters.AddNewParameter("_islem_gln_list", myRequest.glnList);
                parameters.AddNewParameter("_recete_no_list", myRequest.receteNoList);
                parameters.AddNewParameter("_satis_id_list", myRequest.satisIdList);
                parameters.AddNewParameter("_eczane_kodu", myRequest.eczaneKodu);
                parameters.AddNewParameterSpecialType("_parti_numarasi_list", myRequest.partiNoList, SpecialTypes.Varchar);
                parameters.AddNewParameterSpecialType("_manuel_bildirim_list", myRequest.manuelBildirimList, SpecialTypes.Boolean);
                parameters.AddNewParameter("_hasta_tckn", myRequest.hastaTckn);


                var res = executer.ExecuteSpReader("fun_its_bildirim_list_insert", parameters);
                // Unlike the insert transactions that preset success, a call that completes but
                // returns no value is reported as a failure here.
                myResponse.IsTransactionSuccess = res.HasValue;
                if (!myResponse.IsTransactionSuccess)
                {
                    // Logger is null-checked here and in the catch block, so a failure response is
                    // still returned when no logger is set.
                    if(this.Logger != null)
                        this.Logger.Error($"İTS bildirim kaydı oluşturulma işlemi başarılı değil.");
                }
            }
            catch (Exception ex)
            {
                myResponse.IsTransactionSuccess = false;
                if (this.Logger != null)
                    this.Logger.Error("İTS bildirim kaydı oluşturulamadı.", ex);
            }
            return myResponse;
        }
    }
}
