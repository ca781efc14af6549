/*
 * Registers manually entered QR codes and writes the ids the database assigns back into the
 * request items. Parallel lists built from KarekodList go to one function. Each returned row
 * carries product id, lot and new id in columns 0, 1 and 2. Each row is matched to the first
 * request item with the same lot and product whose qr_code_id is still 0. That item receives the
 * id as both its serial number and its qr_code_id. The response returns the same list instance,
 * now updated.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class ManuelMiadQrCodeInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.GENEL_MIAD_GUNCELLEME;

        public override AuthenticationOperationType OperationType => AuthenticationOperationType.EKLEME;

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ManuelMiadInsertRequest TransactionRequestMock = RequestMessage as ManuelMiadInsertRequest;
            ManuelMiadInsertResponse ResponseMessage = new ManuelMiadInsertResponse();

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                List<string> barkodListesi = TransactionRequestMock.KarekodList.Select(ex => ex.global_ticaret_numarasi).ToList();
                List<string> miadListesi = TransactionRequestMock.KarekodList.Select(ex => ex.miad.ToString("yyyy-MM-dd")).ToList();
                List<string> partiNoListesi = TransactionRequestMock.KarekodList.Select(ex => ex.parti_numarasi).ToList();
                List<int> urunIdList = TransactionRequestMock.KarekodList.Select(ex => ex.urun_id).ToList();
                List<int> alisKalemIdList = TransactionRequestMock.KarekodList.Select(ex => ex.alis_fatura_kalem_id).ToList();

                ParameterBag CommandParams = new ParameterBag();
                CommandParams.AddNewParameterSpecialType("_global_ticaret_numarasi_list", barkodListesi, SpecialTypes.Array);
                CommandParams.AddNewParameterSpecialType("_miad_list", miadListesi, SpecialTypes.Array);
                CommandParams.AddNewParameterSpecialType("_parti_numarasi_list", partiNoListesi, SpecialTypes.Array);
                // The serial list is sent empty. After the call, serials are taken from the ids
                // the database returns.
                CommandParams.AddNewParameterSpecialType("_seri_numarasi_list", new List<string>(), SpecialTypes.Array);
                // These integer lists go through AddNewParameter, not the special array type used
                // for the string lists above.
                CommandParams.AddNewParameter("_urun_id_list", urunIdList, false);
                CommandParams.AddNewParameter("_alis_kalem_id_list", alisKalemIdList, false);

                ResultBag CommandResultBag = commandExecuter.ExecuteSpReader("fun_qr_code_manuel_giris_yap", CommandParams);

                if (CommandResultBag.HasValue)
                {
                    // Column positions are fixed. Reordering the function's output columns would
                    // silently break the matching below.
                    foreach (System.Data.DataRow dr in CommandResultBag.FirstTable.Rows)
                    {
                        string partiNo = dr[1].ToString();
                        // A failed parse leaves 0. A row with an unparsable product id then
                        // matches only items whose urun_id is 0.
                        int.TryParse(dr[0].ToString(), out int urunId);
                        int.TryParse(dr[2].ToString(), out int id);
                        // Requiring qr_code_id 0 lets each row claim a different item. For
                        // example, two items with the same product and lot and rows with ids 101
                        // and 102: the first item gets 101, is no longer 0, and the second row
                        // then finds the second item and gives it 102.
                        var qrKod = TransactionRequestMock.KarekodList.Where(ex => ex.parti_numarasi == partiNo && ex.urun_id == urunId && ex.qr_code_id == 0)?.FirstOrDefault();
                        if (qrKod != null)
                        {
                            qrKod.seri_numarasi = id.ToString();
                            qrKod.qr_code_id = id;
                        }
                    }
                    // Items that no row matched keep qr_code_id 0 and their original serial
                    // number.
                    ResponseMessage.KarekodList = TransactionRequestMock.KarekodList;
                    ResponseMessage.IsTransactionSuccess = true;
                }
                else
                {
                    // No rows counts as failure, and KarekodList is then not set on the response.
                    ResponseMessage.IsTransactionSuccess = false;
                }
            }
            catch (Exception ex)
            {
                ResponseMessage.IsTransactionSuccess = false;
            }

            return ResponseMessage;
        }
    }
}
