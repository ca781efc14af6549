/*
 * Fetches the QR codes tied to the request's AlisKalemID, SatisKalemID, EmanetID and IslemTipi
 * through one database function and returns them as a list.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.QRKod;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class QrCodeSelectByUrunHareketTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as QrCodeSelectByUrunHareketRequest;
            var response = new QrCodeSelectByUrunHareketResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameterBag = new ParameterBag();
                
                // All four values are sent on every call, and this code does not choose among
                // them.
                parameterBag.AddNewParameter("_alis_kalem_id", request.AlisKalemID, false);
                parameterBag.AddNewParameter("_satis_kalem_id", request.SatisKalemID, false);
                parameterBag.AddNewParameter("_emanet_id", request.EmanetID, false);
                parameterBag.AddNewParameter("_islem_tipi", request.IslemTipi, false);

                var resultBag = commandExecuter.ExecuteSpReader(@"fun_urun_hareket_karekod_select", parameterBag);

                if (resultBag.HasValue)
                {
                    // Rows are mapped to a collection and then copied into a List for the
                    // response.
                    response.QrCodeList = MappingHelper.MapMultipleObjectToCollection<ralsarel_tbl_qr_kod>(resultBag.FirstTable).ToList();
                }
                // Success is set even when the result bag is empty, so a true flag can come with
                // QrCodeList left unassigned.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Exceptions are not logged, and only the flag turns false.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
