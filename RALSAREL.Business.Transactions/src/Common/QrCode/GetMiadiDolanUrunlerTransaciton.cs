/*
 * Lists QR codes of products whose expiry has passed, filtered by product, company, expiry and
 * active flag, by calling one database function. Only codes in three location states are
 * requested: in inventory, shipped and sold through self-checkout. Success is assumed up front and
 * reset only on an exception. As a result, a call that returns no rows still reports success, with
 * QrKodList left unset.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.QRKod;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data;
using RALSAREL.Common.Helpers;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class GetMiadiDolanUrunlerTransaciton : BaseBusinessTransaction
    {
        private const string CS_urun_id = "_urun_id";
        private const string CS_firma_id = "_firma_id";
        private const string CS_miad = "_miad";
        private const string CS_aktif = "_aktif";
        private const string CS_bulundugu_yer = "_bulundugu_yer";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetMiadiDolanUrunlerRequest request = RequestMessage as GetMiadiDolanUrunlerRequest;
            GetMiadiDolanUrunlerResponse response = new GetMiadiDolanUrunlerResponse();
            // This is set to true before the query, unlike the sibling transactions that set it
            // only after data is read. An empty result therefore counts as success.
            response.IsTransactionSuccess = true;
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(CS_urun_id, request.urun_id, false);
                parameterBag.AddNewParameter(CS_firma_id, request.firma_id, false);
                parameterBag.AddNewParameter(CS_miad, request.miad, false);
                parameterBag.AddNewParameter(CS_aktif, request.aktif, false);
                // The location filter is fixed here and not taken from the request. The enum
                // values are cast to int so the parameter is a plain integer array.
                parameterBag.AddNewParameter(CS_bulundugu_yer, new int[] { (int)ProjectEnums.QRKodBulunduguYer.Envanterde, (int)ProjectEnums.QRKodBulunduguYer.SevkEdildi, (int)ProjectEnums.QRKodBulunduguYer.SelfCheckoutSatilanlar }, false);
                ResultBag result = commandExecuter.ExecuteSpReader("fun_miadi_dolan_urunler_select_filtered", parameterBag);
                if (result.HasValue)
                {
                    response.QrKodList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(result.FirstTable).ToList();
                }
            }
            catch
            {
                // The exception is swallowed without logging, and the partly built response is
                // returned with the flag false.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
