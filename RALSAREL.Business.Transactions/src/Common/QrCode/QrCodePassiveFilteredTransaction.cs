/*
 * Lists deactivated QR codes from a view of passive codes, filtered by an expiry date range, a
 * deactivation date range, a printed flag and a deactivation type. Each of the four date bounds is
 * sent to the database function as null when it is either null or DateTime.MinValue. An
 * uninitialised date therefore behaves the same as an omitted one. The flag is set true only when
 * rows come back. Exceptions are logged through the optional Logger and reported as failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.QRKod;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data;
using RALSAREL.Common.Helpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class QrCodePassiveFilteredTransaction : BaseBusinessTransaction
    {
        private const string CS_miad_baslagic = "_miad_baslagic";
        private const string CS_miad_bitis = "_miad_bitis";
        private const string CS_pasif_tarih_baslangic = "_pasif_tarih_baslangic";
        private const string CS_pasif_tarih_bitis = "_pasif_tarih_bitis";
        private const string CS_yazdirildi = "_yazdirildi";
        private const string CS_deaktivasyon_nedeni = "_deaktivasyon_nedeni";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            QrCodePassiveFilteredRequest request = RequestMessage as QrCodePassiveFilteredRequest;
            QrCodePassiveFilteredResponse response = new QrCodePassiveFilteredResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {

                ParameterBag parameterBag = new ParameterBag();
               
                // The same rule is applied to all four dates. For example, a request whose
                // miad_baslagic was never assigned holds DateTime.MinValue, and it reaches the
                // function as null rather than as the year-one date.
                parameterBag.AddNewParameter(CS_miad_baslagic, (request.miad_baslagic == null || request.miad_baslagic == DateTime.MinValue) ? null : request.miad_baslagic, false);
                parameterBag.AddNewParameter(CS_miad_bitis, (request.miad_bitis == null || request.miad_bitis == DateTime.MinValue) ? null : request.miad_bitis, false);
                parameterBag.AddNewParameter(CS_pasif_tarih_baslangic, (request.pasif_tarih_baslangic == null || request.pasif_tarih_baslangic == DateTime.MinValue) ? null : request.pasif_tarih_baslangic, false);
                parameterBag.AddNewParameter(CS_pasif_tarih_bitis, (request.pasif_tarih_bitis == null || request.pasif_tarih_bitis == DateTime.MinValue) ? null : request.pasif_tarih_bitis, false);

                // The printed filter and deactivation type are passed through as given, with no
                // null or default handling here.
                parameterBag.AddNewParameter(CS_yazdirildi, request.yazdirilanlariGoster, false);
                parameterBag.AddNewParameter(CS_deaktivasyon_nedeni, request.DeaktivasyonTipi, false);

                ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_qr_kod_pasif_select_filtered", parameterBag);
                // When the reader returns no value, IsTransactionSuccess keeps its initial value
                // and QRKodListe stays unset.
                if (resultBag.HasValue)
                {
                    response.QRKodListe = MappingHelper.MapMultipleObjectToArray<ralsarel_view_pasif_qr_kod>(resultBag.FirstTable).ToList();
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                // Logger may be null, in which case the error is only reflected in the flag.
                Logger?.Error("[QrCodePassiveFilteredTransaction] işleminde hata oluştu.", ex);
            }
            return response;
        }
    }
}
