/*
 * Builds the expiry report from two database functions that receive the same filter parameters.
 * The first function gives per-QR-code expiry rows and the second gives the rows for the report
 * grid. Each result is mapped into its own response list, or set to an empty list when no rows
 * come back. An exception at any point stops the sequence and returns IsTransactionSuccess false.
 * In that case any list not yet assigned is left as the response constructor set it.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;


namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class GetMiadReportDataTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type makes this null, and the first AddNewParameter call then
            // throws inside the try, which gives a failed response.
            MiadSorgulamaRequest TransactionRequestMock = RequestMessage as MiadSorgulamaRequest;
            MiadSorgulamaResponse ResponseMessage = new MiadSorgulamaResponse();

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                #region [Command Parameters]

                // The one bag is reused for both calls, so both functions always see identical
                // filter values. Adding or renaming a parameter here affects both queries.
                ParameterBag CommandParams = new ParameterBag();
                CommandParams.AddNewParameter("_miad_baslangic_tarih", TransactionRequestMock.MiadBaslangicTarih, false);
                CommandParams.AddNewParameter("_miad_bitis_tarih", TransactionRequestMock.MiadBitisTarih, false);
                CommandParams.AddNewParameter("_urun_id", TransactionRequestMock.UrunId, false);
                CommandParams.AddNewParameter("_uretici_id", TransactionRequestMock.UreticiId, false);
                CommandParams.AddNewParameter("_miadi_dolan", TransactionRequestMock.MiadiDolan, false);
                CommandParams.AddNewParameter("_miadi_dolmak_uzere", TransactionRequestMock.MiadiDolmakUzere, false);
                CommandParams.AddNewParameter("_miadsiz_stok_urunleri", TransactionRequestMock.MiadsizStokUrunleri, false);
                CommandParams.AddNewParameter("_urun_grup_id_list", TransactionRequestMock.UrunGrupListesi, false);
                CommandParams.AddNewParameter("_son_depo_alim", TransactionRequestMock.DepoSonAlim, false);
                CommandParams.AddNewParameter("_depo_id", TransactionRequestMock.DepoId, false);
                CommandParams.AddNewParameter("_keyword_list", TransactionRequestMock.UrunKeywordList, false);

                #endregion

                // If this call throws, the second query never runs and MiadBilgiGridObject is not
                // assigned.
                ResultBag CommandResultBag = commandExecuter.ExecuteSpReader("rpt_fun_miad_bilgisi_getir_filtered_qr_code", CommandParams);

                if (CommandResultBag.HasValue)
                {
                    ResponseMessage.MiadQrList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(CommandResultBag.FirstTable);
                }
                else
                {
                    // An empty list rather than null lets callers iterate without a null check.
                    ResponseMessage.MiadQrList = new List<ralsarel_tbl_qr_kod>();
                }

                // Reassigning CommandResultBag is safe because the first result has already been
                // mapped into MiadQrList.
                CommandResultBag = commandExecuter.ExecuteSpReader("rpt_fun_miad_bilgisi_getir_filtered", CommandParams);

                if (CommandResultBag.HasValue)
                {
                    ResponseMessage.MiadBilgiGridObject = MappingHelper.MapMultipleObject<RALSAREL.Common.Objects.Product.MiadBilgiGridObject>(CommandResultBag.FirstTable);
                }
                else
                {
                    ResponseMessage.MiadBilgiGridObject = new List<RALSAREL.Common.Objects.Product.MiadBilgiGridObject>();
                }

                ResponseMessage.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The exception is swallowed without logging.
                ResponseMessage.IsTransactionSuccess = false;
            }

            return ResponseMessage;
        }
    }
}
