/*
 * Loads all emanet records of a patient and optionally the QR code rows they point to, joined into
 * Emanet objects. First, fun_emanet_select is called with hastaId. Then the QR code ids of all
 * returned records are sent together to fun_emanet_qr_select. selectType chooses what else is
 * filled: 0 fills both emanetQrList and emanetList, 2 only emanetQrList, 3 only emanetList. Any
 * other value returns just emanetBilgiList. Both queries share one executer.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class EmanetSelectTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Despite its name, this constant holds a function parameter name, as does IdList.
        /// </summary>
        const string HastaIdColumn = "_hasta_id";
        const string IdList = "_id_list";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            EmanetSelectRequest request = (RequestMessage as EmanetSelectRequest);
            EmanetSelectResponse response = new EmanetSelectResponse();
            List<ralsarel_tbl_emanet> emanetBilgiList = new List<ralsarel_tbl_emanet>();
            List<ralsarel_tbl_qr_kod> emanetQrList = new List<ralsarel_tbl_qr_kod>();
            List<Emanet> emanetNewList = new List<Emanet>();
            var exec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag bag = new ParameterBag();
                bag.AddNewParameter(HastaIdColumn, request.hastaId, false);

                var result = exec.ExecuteSpReader("fun_emanet_select", bag);

                if (result.HasValue)
                {
                    emanetBilgiList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_emanet>(result.FirstTable).ToList();
                    response.emanetBilgiList = emanetBilgiList;
                    // The QR query only runs when at least one emanet row exists. A patient with
                    // none gets success with only emanetBilgiList set.
                    if (emanetBilgiList != null && emanetBilgiList.Count() > 0)
                    {
                        // Ids are not de-duplicated. Two emanets on the same QR code send that id
                        // twice.
                        List<int> tumQrList = emanetBilgiList.Select(emanet => emanet.qr_code_id).ToList();
                        ParameterBag bagQr = new ParameterBag();
                        bagQr.AddNewParameter(IdList, tumQrList, false);
                        var resultQr = exec.ExecuteSpReader("fun_emanet_qr_select", bagQr);
                        if (resultQr.HasValue)
                        {
                            emanetQrList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(resultQr.FirstTable).ToList();
                        }
                        else
                        {
                            emanetQrList = new List<ralsarel_tbl_qr_kod>();
                        }

                        if (request.selectType == 0 || request.selectType == 2)
                        {
                            response.emanetQrList = emanetQrList;
                        }

                        if (request.selectType == 0 || request.selectType == 3)
                        {
                            foreach (var item in emanetBilgiList)
                            {
                                Emanet newEmanet = new Emanet();
                                newEmanet.emanetBilgi = item;
                                if (emanetQrList != null)
                                {
                                    if (emanetQrList.Count > 0)
                                    {
                                        // Each emanet takes the first QR row with a matching id,
                                        // or null if none matches. For example, emanets with QR
                                        // ids 5 and 7 and a QR result holding only 5 give the
                                        // second Emanet a null qrCode.
                                        newEmanet.qrCode = emanetQrList.Where(ex => ex.qr_code_id == item.qr_code_id).FirstOrDefault();
                                    }
                                }
                                emanetNewList.Add(newEmanet);
                            }
                            response.emanetList = emanetNewList;
                        }
                    }

                }


            }
            catch
            {
                // Fields already assigned before the exception, such as emanetBilgiList, stay on
                // the failed response.
                response.IsTransactionSuccess = false;
                return response;
            }

            // Success is reported whenever no exception occurred, including when the patient has
            // no emanet rows.
            response.IsTransactionSuccess = true;

            return response;
        }


    }
}
