/*
 * Writes deactivation records by calling the database function fun_qr_kod_pasif_insert once per
 * item. The request has two lists: KarekodsuzUrunler holds plain product ids, and QRKodListe holds
 * items that carry a QR code id and a product id. One call handles only one list. If
 * KarekodsuzUrunler has entries, they are written and the method returns without reading
 * QRKodListe. Each item becomes a ralsarel_tbl_qr_kod_pasif object, and its fields are copied into
 * a new ParameterBag for that insert.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class QrCodeDeaktivationInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var reqMessage = RequestMessage as QrCodePassiveUpdateRequest;
            QrCodePassiveUpdateResponse respMssage = new QrCodePassiveUpdateResponse();
            var bLayer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                // The list is handled only when it is non-null with at least one entry; otherwise
                // control falls through to QRKodListe.
                if (reqMessage.KarekodsuzUrunler != null && reqMessage.KarekodsuzUrunler.Count() > 0)
                {
                    foreach (var urun in reqMessage.KarekodsuzUrunler)
                    {
                        // For this list qr_kod_id is 0. DateTime.Now is read for each record, so
                        // records from one request can carry slightly different times.
                        var pasifkarekodKayit = new ralsarel_tbl_qr_kod_pasif()
                        {
                            islem_tarihi = DateTime.Now,
                            qr_kod_id = 0,
                            urun_id = urun,
                            karekodlu_mu = false,
                            deaktivasyon_tipi = reqMessage.DeaktivasyonNedeni
                        };
                        // Each record gets a new bag, so no parameter from the previous insert is
                        // carried over.
                        var paraBag = new ParameterBag();
                        // _id is sent as 0 on every insert.
                        paraBag.AddNewParameter("_id", 0);
                        paraBag.AddNewParameter("_qr_kod_id", pasifkarekodKayit.qr_kod_id);
                        paraBag.AddNewParameter("_islem_tarihi", pasifkarekodKayit.islem_tarihi);
                        paraBag.AddNewParameter("_urun_id", pasifkarekodKayit.urun_id);
                        paraBag.AddNewParameter("_karekodlu_mu", pasifkarekodKayit.karekodlu_mu);
                        // yazdirildi is not set in the initializer, so the property's default
                        // value is sent.
                        paraBag.AddNewParameter("_yazdirildi", pasifkarekodKayit.yazdirildi);
                        paraBag.AddNewParameter("_deaktivasyon_nedeni", pasifkarekodKayit.deaktivasyon_tipi);
                        // Inserts run one after another. If one throws, the remaining items are
                        // not sent and the response reports failure.
                        bLayer.ExecuteSpReader("fun_qr_kod_pasif_insert", paraBag);





                    }
                    // All records were written, so the reply is marked as successful.
                    respMssage.IsTransactionSuccess = true;
                    return respMssage;
                }
                // Reached only when KarekodsuzUrunler is null or empty. If both lists are null or
                // empty, nothing is written and IsTransactionSuccess is left as created.
                if (reqMessage.QRKodListe != null && reqMessage.QRKodListe.Count() > 0)
                {
                    foreach (var urun in reqMessage.QRKodListe)
                    {
                        // Here both qr_kod_id and urun_id come from the item, but karekodlu_mu is
                        // still false, as in the first loop.
                        var pasifkarekodKayit = new ralsarel_tbl_qr_kod_pasif()
                        {
                            islem_tarihi = DateTime.Now,
                            qr_kod_id = urun.qr_code_id,
                            urun_id = urun.urun_id,
                            karekodlu_mu = false,
                            deaktivasyon_tipi = reqMessage.DeaktivasyonNedeni
                        };
                        var paraBag = new ParameterBag();
                        paraBag.AddNewParameter("_id", 0);
                        paraBag.AddNewParameter("_qr_kod_id", pasifkarekodKayit.qr_kod_id);
                        paraBag.AddNewParameter("_islem_tarihi", pasifkarekodKayit.islem_tarihi);
                        paraBag.AddNewParameter("_urun_id", pasifkarekodKayit.urun_id);
                        paraBag.AddNewParameter("_karekodlu_mu", pasifkarekodKayit.karekodlu_mu);
                        paraBag.AddNewParameter("_yazdirildi", pasifkarekodKayit.yazdirildi);
                        paraBag.AddNewParameter("_deaktivasyon_nedeni", pasifkarekodKayit.deaktivasyon_tipi);
                        bLayer.ExecuteSpReader("fun_qr_kod_pasif_insert", paraBag);

                    }
                    respMssage.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                
                respMssage.IsTransactionSuccess = false;
                // Logger comes from the base class and is called with the null-conditional
                // operator, so nothing is logged when it is null.
                Logger?.Error("[QrCodePassiveUpdateTransaction] işleminde hata oluştu.", ex);
            }
            return respMssage;
        }
    }
}
