/*
 * Looks up the status of a batch of QR codes in the database and reports which of the requested
 * codes it did not find. The request's code list is split into four parallel arrays: trade number,
 * expiry as text, lot and serial. One database function receives these arrays, and the rows it
 * returns are mapped back into QR code objects. The list returned by DeepCopy for the request
 * codes is then pruned of each returned code, and what is left is reported as missing. Any
 * exception gives a response with IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class GetEmanetQrCodeDurumTransaction : BaseBusinessTransaction
    {
        #region [Constants]
        /// <summary>
        /// The four array parameters are positional: index i in each array describes the same
        /// request entry, because all four are built from the same list in the same order.
        /// </summary>
        const string CS_global_ticaret_numarasi_list = "_global_ticaret_numarasi_list";
        const string CS_miad_list = "_miad_list";
        const string CS_parti_numarasi_list = "_parti_numarasi_list";
        const string CS_seri_numarasi_list = "_seri_numarasi_list";
        #endregion

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type makes this null, so the first Select throws
            // NullReferenceException and the catch below reports failure.
            GetQrCodeDurumRequest TransactionRequestMock = RequestMessage as GetQrCodeDurumRequest;
            GetQrCodeDurumResponse ResponseMessage = new GetQrCodeDurumResponse();

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                List<string> barkodListesi = TransactionRequestMock.QRKodListe.Select(ex => ex.global_ticaret_numarasi).ToList();
                // Expiry is sent as text in year-month-day form: a four-digit year, then two-digit
                // month and day, joined by hyphens.
                List<string> miadListesi = TransactionRequestMock.QRKodListe.Select(ex => ex.miad.ToString("yyyy-MM-dd")).ToList();
                List<string> partiNoListesi = TransactionRequestMock.QRKodListe.Select(ex => ex.parti_numarasi).ToList();
                List<string> seriNoListesi = TransactionRequestMock.QRKodListe.Select(ex => ex.seri_numarasi).ToList();

                ParameterBag CommandParams = new ParameterBag();
                CommandParams.AddNewParameterSpecialType(CS_global_ticaret_numarasi_list, barkodListesi, SpecialTypes.Array);
                CommandParams.AddNewParameterSpecialType(CS_miad_list, miadListesi, SpecialTypes.Array);
                CommandParams.AddNewParameterSpecialType(CS_parti_numarasi_list, partiNoListesi, SpecialTypes.Array);
                CommandParams.AddNewParameterSpecialType(CS_seri_numarasi_list, seriNoListesi, SpecialTypes.Array);

                ResultBag CommandResultBag = commandExecuter.ExecuteSpReader("fun_qr_code_durum_select", CommandParams);

                if (CommandResultBag.HasValue)
                {
                    // If no rows come back, QRKodListe is not assigned here, and the check below
                    // decides what the missing list holds.
                    ResponseMessage.QRKodListe = CommandResultBag.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>().ToList();
                }

                ///ralsarel_tbl_karekod_stok_out tablosunda olmayan karekodlar
                if (ResponseMessage.QRKodListe !=null && ResponseMessage.QRKodListe.Count > 0)
                {
                    // Matching below ignores expiry. A returned code with the same trade number,
                    // lot and serial removes the request entry even when its expiry differs.
                    List<ralsarel_tbl_qr_kod> sistemdeOlmayanKarekodlar = TransactionRequestMock.QRKodListe.DeepCopy();
                    foreach (ralsarel_tbl_qr_kod mevcutQrKod in ResponseMessage.QRKodListe)
                    {
                        // Only the first match is removed for each returned row. If the request
                        // lists one code twice and the database returns it once, one copy stays in
                        // the missing list.
                        var tmp = sistemdeOlmayanKarekodlar.Where(ex =>
                            ex.global_ticaret_numarasi == mevcutQrKod.global_ticaret_numarasi &&
                            ex.parti_numarasi == mevcutQrKod.parti_numarasi &&
                            ex.seri_numarasi == mevcutQrKod.seri_numarasi)?.FirstOrDefault();
                        if (tmp != null)
                        {
                            sistemdeOlmayanKarekodlar.Remove(tmp);
                        }
                    }

                    ResponseMessage.SistemdeBulunmayanQrKodlar = sistemdeOlmayanKarekodlar;
                }
                else
                {
                    // With no rows found, every requested code is reported as missing.
                    ResponseMessage.SistemdeBulunmayanQrKodlar = TransactionRequestMock.QRKodListe.DeepCopy();
                }

                ResponseMessage.IsTransactionSuccess = true;
            }
            catch
            {
                // The exception is swallowed without logging, so callers see only the false flag.
                ResponseMessage.IsTransactionSuccess = false;
            }

            return ResponseMessage;
        }
    }
}
