/*
 * Sends the account id, the due-date bounds, the cheque and note flags and a collection status to
 * fun_cari_hareket_vadeli_tahsilat_select, then maps each row of the first table to a
 * ralsarel_view_cek_senet_dokum item in HareketList. An exception raised inside the try is caught
 * and shows up only as IsTransactionSuccess being false.
 */
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    /// <summary>
    /// Lists cheque and promissory-note entries for an account, filtered by due-date range,
    /// document kind and collection status.
    /// </summary>
    public class CariHareketCekSenetDokumSelectFilteredTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            CariHareketCekSenetDokumSelectFilteredRequest currentRequestMessage = RequestMessage as CariHareketCekSenetDokumSelectFilteredRequest;
            CariHareketCekSenetDokumSelectFilteredResponse response = new CariHareketCekSenetDokumSelectFilteredResponse();

            // The executer is obtained before the try, so a failure to build it reaches the caller
            // as an exception instead of setting the failure flag.
            Data.DBExecuter.Interfaces.ICommandExecuter CurrentExecuter;
            CurrentExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            
            try
            {
                Data.DBExecuter.DBBases.ResultBag CurrentResult;

                ParameterBag CurrentParameters = new ParameterBag();
                // These parameter names are literals that must match the database function's
                // parameter names, and the request values are passed on with no checks here.
                CurrentParameters.AddNewParameter("_cari_id", currentRequestMessage.CariId);
                CurrentParameters.AddNewParameter("_vade_baslangic_tarihi", currentRequestMessage.VadeBaslangic);
                CurrentParameters.AddNewParameter("_vade_bitis_tarihi", currentRequestMessage.VadeBitis);
                CurrentParameters.AddNewParameter("_cek", currentRequestMessage.Cek);
                CurrentParameters.AddNewParameter("_senet", currentRequestMessage.Senet);
                CurrentParameters.AddNewParameter("_cek_senet_tahsilat_durum", currentRequestMessage.CekSenetTahsilatDurum);
                CurrentResult = CurrentExecuter.ExecuteSpReader("fun_cari_hareket_vadeli_tahsilat_select", CurrentParameters);
                // When no rows come back, HareketList keeps its default value while success is
                // still reported.
                if (CurrentResult.HasValue)
                {
                    response.HareketList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_cek_senet_dokum>(CurrentResult.FirstTable).ToList();
                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;

        }
    }
}
