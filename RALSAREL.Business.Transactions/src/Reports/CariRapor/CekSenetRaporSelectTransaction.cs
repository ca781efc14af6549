/*
 * Runs one report query. It copies seven filter values from the request into a parameter bag and
 * calls the database function fun_rpt_cek_senet through a command executer taken from the
 * dependency controller. It then maps the first result table into a list of
 * ralsarel_view_cek_senet_dokum rows on the response. Any exception inside the try becomes a
 * response with IsTransactionSuccess false, including one caused by a request of the wrong type.
 */
using RALSAREL.Common.BusinessMessages;

using RALSAREL.Common.BusinessMessages.Current;

using RALSAREL.Common.Helpers;

using RALSAREL.Common.Objects.DataBaseTypes;

using RALSAREL.Data;

using RALSAREL.Data.DBExecuter.DBHelpers;

using RALSAREL.Data.DBExecuter.Interfaces;

using System;


using System.Linq;






namespace RALSAREL.Business.Transactions.Reports.CariRapor

{
    public class CekSenetRaporSelectTransaction : BaseBusinessTransaction

    {

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)

        {



            // The as cast gives null for any other request type, so the first property read below
            // throws inside the try and the caller gets a failed response.
            var requestMessage = RequestMessage as CariHareketCekSenetDokumRaporRequest;

            var response = new CariHareketCekSenetDokumRaporResponse();



            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try

            {

                var parameters = new ParameterBag();
                parameters.AddNewParameter("_cari_id", requestMessage.CariId);
                parameters.AddNewParameter("_vade_baslangic_tarihi", requestMessage.VadeBaslangic);
                parameters.AddNewParameter("_vade_bitis_tarihi", requestMessage.VadeBitis);
                parameters.AddNewParameter("_cek", requestMessage.Cek);
                parameters.AddNewParameter("_senet", requestMessage.Senet);
                parameters.AddNewParameter("_cek_senet_tahsilat_durum", requestMessage.CekSenetTahsilatDurum);
                parameters.AddNewParameter("_odeme", requestMessage.Odeme);


                var result = commandExecuter.ExecuteSpReader("fun_rpt_cek_senet", parameters);



                // With no result value, CekSenetList keeps whatever the response constructor set,
                // yet the transaction is still marked successful below.
                if (result.HasValue)

                {

                    response.CekSenetList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_cek_senet_dokum>(result.FirstTable).ToList();

                }



                response.IsTransactionSuccess = true;

            }

            catch (Exception)

            { response.IsTransactionSuccess = false; }

            return response;

        }

    }

}
