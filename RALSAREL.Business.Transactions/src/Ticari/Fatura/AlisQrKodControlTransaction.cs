/*
 * Checks the QR entries listed on a purchase invoice and returns the ones a database function
 * reports as not acceptable. The entries are split into four lists (trade number, expiry date,
 * batch and serial), which are passed with the invoice id and purchase type to the stored
 * function. The function's first result table is then mapped to QR rows. Any exception becomes a
 * failed response carrying its message.
 */
#region USING DIRETIVE
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Linq;

using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages;

#endregion

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class AlisQrKodControlTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A null or differently typed request gives null here, so the first property access
            // below throws and ends in the catch block.
            var castedRequestMessage = RequestMessage as AlisQrKodControlRequest;
            var castedResponseMessage = new AlisQrKodControlResponse();
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                // All four lists are projected from the same sequence in the same order, so
                // position i in every list describes the same QR entry.
                var globalTicaretNumaraList = castedRequestMessage.AlisQrList.Select(ex => ex.global_ticaret_numarasi).ToList();
                // Expiry dates go as text with no time part, e.g. 5 March 2025 becomes
                // "2025-03-05".
                var miadList = castedRequestMessage.AlisQrList.Select(ex => ex.miad.ToString("yyyy-MM-dd")).ToList();
                var partiNumarasList = castedRequestMessage.AlisQrList.Select(ex => ex.parti_numarasi).ToList();
                var seriNumarasList = castedRequestMessage.AlisQrList.Select(ex => ex.seri_numarasi).ToList();

                var qrBag = new ParameterBag();
                qrBag.AddNewParameterSpecialType("_global_ticaret_numarasi_list", globalTicaretNumaraList, SpecialTypes.ArrayNValues);
                qrBag.AddNewParameterSpecialType("_miad_list", miadList, SpecialTypes.ArrayNValues);
                qrBag.AddNewParameterSpecialType("_parti_numarasi_list", partiNumarasList, SpecialTypes.ArrayNValues);
                qrBag.AddNewParameterSpecialType("_seri_numarasi_list", seriNumarasList, SpecialTypes.ArrayNValues);
                qrBag.AddNewParameter("_alis_fatura_id", castedRequestMessage.AlisFaturaId, false);
                qrBag.AddNewParameter("_alis_islem_tipi", castedRequestMessage.AlisTipi, false);
                var result = executer.ExecuteSpReader("fun_qr_code_alis_uygun_olmayan_kontrol", qrBag);
                // Success is set before results are checked, so an empty result still succeeds
                // with an empty list.
                castedResponseMessage.IsTransactionSuccess = true;
                List<ralsarel_tbl_qr_kod> uygunOlmayanQrList = new List<ralsarel_tbl_qr_kod>();
                if (result.HasValue)
                {

                    uygunOlmayanQrList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(result.FirstTable);
                }



                castedResponseMessage.UygunOlmayanQrList = uygunOlmayanQrList;
                return castedResponseMessage;
            }
            catch (Exception ex)
            {
                // On failure UygunOlmayanQrList is left unassigned.
                castedResponseMessage.IsTransactionSuccess = false;
                castedResponseMessage.ErrorMessageText = ex.Message;
            }

            return castedResponseMessage;
        }
    }
}
