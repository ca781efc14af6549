/*
 * Updates the added and removed counts for one product in a count. It wraps the single request
 * into a one-item list request and runs SayimBilgiListGuncelleTransaction on it. The batch
 * result's success flag and MukerrerKarekod are copied back. The first list item's sub-count,
 * product and QR-code data become the single response. If the batch returns no items, the caller's
 * own AltSayimBilgi is echoed instead. Any exception is logged and reported as
 * IsTransactionSuccess false.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;


namespace RALSAREL.Business.Transactions.Sayim
{
    public class SayimBilgiGuncelleTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Sayim;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Sayim_Guncelle;
            }
        }

        /// <summary>
        /// Sayim'daki Bir Ürünün Ekleme Çıkarma Bilgilerini Günceller
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DateTime start = DateTime.Now;
            // The as-cast yields null for any other request type; the first dereference of request
            // below then throws and ends in the catch block.
            var request = RequestMessage as SayimBilgiGuncelleObjectRequest;
            var response = new SayimBilgiGuncelleObjectResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                // Only Header is carried over at this level; every update field goes into the
                // single list element built next, so the list transaction sees exactly one item.
                SayimBilgiGuncelleObjectListRequest newRequest = new SayimBilgiGuncelleObjectListRequest
                {
                    Header = request.Header,
                };
                newRequest.GuncellemeBilgiList = new List<SayimBilgiGuncelleListObject>();
                SayimBilgiGuncelleListObject sayimBilgiGuncelleListObject = new SayimBilgiGuncelleListObject
                {
                    IslemTipi = request.IslemTipi,
                    AltSayimBilgi = request.AltSayimBilgi,
                    UrunSayimKarekodBilgi = request.UrunSayimKarekodBilgi,
                    UrunSayimBilgi = request.UrunSayimBilgi,
                    EklenenAdet = request.EklenenAdet
                };
                newRequest.GuncellemeBilgiList.Add(sayimBilgiGuncelleListObject);
                // The batch transaction returns its own response type. The cast gives null for any
                // other type, and the next line would then throw into the catch below.
                var baseResponse = new SayimBilgiListGuncelleTransaction().ExecuteTransaction(newRequest) as SayimBilgiGuncelleObjecListResponse;
                response.IsTransactionSuccess = baseResponse.IsTransactionSuccess;
                response.MukerrerKarekod = baseResponse.MukerrerKarekod;
                // The batch echoes back its processed items; index 0 is this request's only item,
                // so its updated records replace what the caller sent.
                if (baseResponse.GuncellemeBilgiList != null && baseResponse.GuncellemeBilgiList.Count != 0)
                {
                    response.UrunSayimBilgi = new ralsarel_tbl_sayim_urun_bilgi();
                    response.AltSayimBilgi = baseResponse.GuncellemeBilgiList[0].AltSayimBilgi;
                    response.UrunSayimBilgi = baseResponse.GuncellemeBilgiList[0].UrunSayimBilgi;
                    response.UrunSayimKarekodBilgi = baseResponse.GuncellemeBilgiList[0].UrunSayimKarekodBilgi;
                }
                else
                {
                    // With no items returned, AltSayimBilgi falls back to the caller's value, and
                    // UrunSayimBilgi and UrunSayimKarekodBilgi stay unset on the response.
                    response.AltSayimBilgi = request.AltSayimBilgi;
                }

                return response;
            }
            catch (Exception ex)
            {
                // The successful path returns inside try, so the code after this block runs only
                // after an exception; the response then carries false plus whatever fields were
                // already copied.
                response.IsTransactionSuccess = false;
                SystemHelpers.SaveExceptionLog(ex, "SayimBilgiGuncelleTransaction");
            }
            double transactionTookTime = DateTime.Now.Subtract(start).TotalMilliseconds;
            return response;
        }
    }
}
