/*
 * Looks up the stored QR rows for one person's barcodes and trims them to the quantity asked for
 * per barcode. ExecuteTransaction runs one stored function with the TCKN and the barcode list,
 * maps the first table, then loads each row's extra barcodes once per distinct urun_id through
 * EkBarkod. It then walks the requested barcodes in order and keeps matching rows up to the count
 * in adetList at the same index. Any exception, including one thrown inside EkBarkod, ends in a
 * response with IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    public class EmanetQrSelectTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.RALSAREL_MEDULA_WEB_SERVICE;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.DisplayRecord;
            }
        }

        /// <summary>
        /// Parameter names passed to fun_emanet_by_tckn_barkod_select; they must match that
        /// function's argument names.
        /// </summary>
        private const string TCKNColumn = "_tckn";
        private const string BarkodList = "_barkod_list";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type gives null here, so the next property access throws and
            // the catch reports failure.
            var request = RequestMessage as EmanetQrSelectRequest;
            EmanetQrSelectResponse emanetQrSelectResponse = new EmanetQrSelectResponse();

            List<ralsarel_tbl_qr_kod> list = new List<ralsarel_tbl_qr_kod>();
            List<ralsarel_tbl_qr_kod> resultList = new List<ralsarel_tbl_qr_kod>();

            ICommandExecuter cmd = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(TCKNColumn, request.tckn);
                // The whole barcode array goes to the database as one list parameter, so all
                // barcodes are fetched in a single call.
                parameterBag.AddNewParameter(BarkodList, request.barkodList.ToList());

                var spResult = cmd.ExecuteSpReader("fun_emanet_by_tckn_barkod_select", parameterBag);
                if (spResult.HasValue)
                {
                    list = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(spResult.FirstTable).ToList();
                    // Caches extra barcodes per urun_id so EkBarkod runs once for each distinct
                    // product, not once per row.
                    Dictionary<int, List<string>> ekBarkodList = new Dictionary<int, List<string>>();
                    foreach (var item in list)
                    {
                        if (!ekBarkodList.ContainsKey(item.urun_id))
                        {
                            ekBarkodList.Add(item.urun_id, EkBarkod(item.urun_id));
                        }
                    }

                    // barkodList and adetList are read as parallel arrays: adetList[i] is the
                    // quantity for barkodList[i], and a shorter adetList throws an index error
                    // that the catch turns into failure.
                    for (int i = 0; i < request.barkodList.Length; i++)
                    {
                        // Counts every row that matches this barcode, including the ones past the
                        // limit, so only the first adetList[i] matches in list order are kept.
                        var index = 0;
                        foreach (var item in list)
                        {
                            // A row matches on its own global_ticaret_numarasi or on an extra
                            // barcode of its product, compared both with leading zeros trimmed and
                            // as given; for example, a requested "0123" also matches an extra
                            // barcode stored as "123". A row that matches two requested barcodes
                            // is added once for each.
                            if (item.global_ticaret_numarasi == request.barkodList[i] ||
                                ekBarkodList[item.urun_id].Contains(request.barkodList[i].TrimStart('0')) ||
                                ekBarkodList[item.urun_id].Contains(request.barkodList[i]))
                            {
                                if (index < request.adetList[i])
                                {
                                    resultList.Add(item);
                                }
                                index++;
                            }
                        }
                    }

                    // When the stored function returns nothing, emanetQrList is left unassigned
                    // and the call still succeeds.
                    emanetQrSelectResponse.emanetQrList = resultList;
                }

                emanetQrSelectResponse.IsTransactionSuccess = true;
            }
            catch
            {
                emanetQrSelectResponse.IsTransactionSuccess = false;
            }

            return emanetQrSelectResponse;
        }

        /// <summary>
        /// Runs the product extra-barcode transaction in-process for one urun_id and returns its
        /// urun_barkod values; a failed or empty lookup gives an empty list.
        /// </summary>
        private List<string> EkBarkod(int urun_id)
        {
            List<string> list = new List<string>();

            RALSAREL.Business.Transactions.Commercial.Product.Barcode.EkBarkodSelectByUrunIdTransaction tr = new Commercial.Product.Barcode.EkBarkodSelectByUrunIdTransaction();
            RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectByIdRequest objectSelectByIdRequest = new RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectByIdRequest();
            objectSelectByIdRequest.id = urun_id;

            var result = tr.ExecuteTransaction(objectSelectByIdRequest) as RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectByIdResponse;

            if (result.IsTransactionSuccess)
            {
                // SelectedByIdItem is expected to be a ralsarel_tbl_ek_barkod array; null means
                // the product has no extra barcodes.
                List<ralsarel_tbl_ek_barkod> ek_barkods = ((result.SelectedByIdItem == null) ? null : (result.SelectedByIdItem as ralsarel_tbl_ek_barkod[]).ToList());
                if (ek_barkods != null)
                    list.AddRange(ek_barkods.Select((ralsarel_tbl_ek_barkod ex) => ex.urun_barkod));
            }

            return list;
        }
    }
}
