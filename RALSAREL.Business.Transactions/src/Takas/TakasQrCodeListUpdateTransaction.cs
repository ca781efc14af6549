/*
 * Updates a batch of ralsarel_tbl_takas_qr_code rows in one stored function call and returns the
 * rows the function reports back. Each field of the request's TakasQrCodeListesi is split into its
 * own list, and the seven lists go to the function as separate parameters. Success is reported
 * only when the function returns rows.
 */
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Extensions;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Reflection;

using RALSAREL.Common.Objects.Logs;

namespace RALSAREL.Business.Transactions.Takas
{
    /// <summary>
    /// Siparis Take Etme için Toplu Qr update işlemi.
    /// </summary>
    public class TakasQrCodeListUpdateTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TakasQrCodeUpdateListRequest request = RequestMessage as TakasQrCodeUpdateListRequest;
    
            TakasQrCodeUpdateListResponse response = new TakasQrCodeUpdateListResponse();

            ICommandExecuter cmd = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                // Every list is projected from the same sequence in the same order, so index i of
                // each list belongs to the same item and the function can pair values by position.
                // A null TakasQrCodeListesi throws here and ends as a failed response; an empty
                // one sends seven empty lists.
                var tmpidList = request.TakasQrCodeListesi.Select(ex => ex.id).ToList();
                var tmpTakasFaturaKalemIdList= request.TakasQrCodeListesi.Select(ex => ex.takas_fatura_kalem_id).ToList();
                var tmpUrunIdList = request.TakasQrCodeListesi.Select(ex => ex.urun_id).ToList();
                var tmpMutabakTipiList = request.TakasQrCodeListesi.Select(ex => ex.mutabakat_tipi).ToList();
                var tmpQrCodeIdList = request.TakasQrCodeListesi.Select(ex => ex.qr_code_id).ToList();
                var tmpMutabakatIdList = request.TakasQrCodeListesi.Select(ex => ex.mutabakat_id).ToList();
                var tmpmutabakatFiyatTipiList = request.TakasQrCodeListesi.Select(ex => ex.mutabakat_fiyat_tipi).ToList();

                ParameterBag param = new ParameterBag();
                param.AddNewParameter("_id_list",tmpidList);
                param.AddNewParameter("_takas_fatura_kalem_id_list", tmpTakasFaturaKalemIdList);
                param.AddNewParameter("_urun_id_list", tmpUrunIdList);
                param.AddNewParameter("_mutabakat_tipi_list", tmpMutabakTipiList);
                param.AddNewParameter("_qr_code_id_list", tmpQrCodeIdList);
                param.AddNewParameter("_mutabakat_id_list", tmpMutabakatIdList);
                param.AddNewParameter("_mutabakat_fiyat_tipi_list", tmpmutabakatFiyatTipiList);

                ResultBag result = cmd.ExecuteSpReader("fun_takas_qr_code_update_list", param);

                // IsTransactionSuccess is set to true only here, so a call returning no rows never
                // sets it to true and leaves TakasQrCodeListesi unset.
                if (result.HasValue)
                {
                    response.TakasQrCodeListesi = MappingHelper.MapMultipleObject<ralsarel_tbl_takas_qr_code>(result.FirstTable);
                    response.IsTransactionSuccess = true;
                    
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the exception and not rethrown.
                response.IsTransactionSuccess = false;
                log.Error("[TakasQrCodeListUpdateTransaction]: ralsarel_tbl_takas_qr_code tablosunda id ile gerçekleşen update işleminde bir hata ile karşılaşıldı. ", ex);
            }
            return response;
        }
    }
}
