/*
 * Looks up a list of QR codes by trade number and serial number and splits the request into the
 * records found and the codes not found. Matching rows come from one database function. The
 * request's own list, not a copy, becomes the not-found list after every entry matching a found
 * row is removed. A mapping error is logged and handled as if nothing was found.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.CommonObjects.ITS;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class QrCodeSelectByListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            QrCodeSelectByListRequest TransactionRequestMock = RequestMessage as QrCodeSelectByListRequest;
            QrCodeSelectByListResponse ResponseMessage = new QrCodeSelectByListResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag CommandParams = new ParameterBag();
                // Only trade number and serial are sent. Lot and expiry play no part in the lookup
                // or in the removal below.
                List<string> barkodListesi = TransactionRequestMock.QrList.Select(ex => ex.global_ticaret_numarasi).ToList();
                List<string> seriNoListesi = TransactionRequestMock.QrList.Select(ex => ex.seri_numarasi).ToList();
                CommandParams.AddNewParameter("_barkod_list", barkodListesi, false);
                CommandParams.AddNewParameter("_seri_no_list", seriNoListesi, false);
                CommandParams.AddNewParameter("_stokda_olmayanlar_dahil", TransactionRequestMock.StokdaOlmayanlarDahil, false);
                ResultBag CommandResultBag = commandExecuter.ExecuteSpReader("fun_qr_select_bylist", CommandParams);

                List<ralsarel_tbl_qr_kod_urun> karekodEklimeleri = new List<ralsarel_tbl_qr_kod_urun>();

                // The inner try keeps a mapping failure from failing the whole call. The error is
                // logged, the list stays empty, every requested code is reported missing, and
                // success is still true.
                try
                {
                    if (CommandResultBag.HasValue)
                    {
                        karekodEklimeleri = CommandResultBag.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_qr_kod_urun>().ToList();
                    }
                }
                catch (System.Exception eex)
                {
                    SystemHelpers.SaveExceptionLog(eex, "");
                }

                // This is the same list instance as the request's QrList, so the RemoveAll calls
                // below also empty the caller's request list.
                ResponseMessage.StoktaOlmayanKarekodlar = TransactionRequestMock.QrList;

                ResponseMessage.Karekodlar = karekodEklimeleri;

                foreach (var item in karekodEklimeleri)
                {
                    // RemoveAll drops every duplicate. If the request lists a code twice and one
                    // row matches, both entries are removed.
                    ResponseMessage.StoktaOlmayanKarekodlar.RemoveAll(x => x.global_ticaret_numarasi == item.global_ticaret_numarasi && x.seri_numarasi == item.seri_numarasi);
                }


                ResponseMessage.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                ResponseMessage.IsTransactionSuccess = false;
            }

            return ResponseMessage;
        }
    }
}
