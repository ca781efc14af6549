/*
 * Records a deleted emanet in the silinen emanetler table. When the request asks for removal from
 * the system, it also writes an inventory movement that takes one unit out of stock. That movement
 * starts from the product's latest inventory tracking record, fetched by GetEnvanterTakip through
 * ProductEnvanterBirimMaliyetSelectTransaction. The record is reshaped into a new row with its
 * quantities reduced by one, and CommandBuilderHelper turns it into a command. The insert runs
 * first, and the inventory step runs only if the insert returns without throwing.
 */
using RALSAREL.Business.Transactions.Commercial.Product;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Satis
{
    public class SilinenEmanetInsertTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Function and operation types this transaction reports through its overrides: inventory
        /// and delete.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.Envanter; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Delete; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SilinenEmanetlerInsertRequest request = RequestMessage as SilinenEmanetlerInsertRequest;
            var emanet = request.Emanet;
            ObjectInsertResponse response = new ObjectInsertResponse();
            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // The request's emanet supplies the stored snapshot: its gecerli_psf_tutar is
                // saved as gecerli_satis_fiyati, and islem_tarihi is the server's local time at
                // the call.
                ParameterBag parameterBag = ParameterHelper.InsertParametersBuilder.Build(new ralsarel_tbl_silinen_emanetler
                {
                    emanet_tarihi = emanet.emanet_tarihi,
                    gecerli_satis_fiyati = emanet.gecerli_psf_tutar,
                    hasta_id = emanet.hasta_id,
                    islem_tarihi = DateTime.Now,
                    islem_tipi = request.IslemTipi,
                    qr_code_id = emanet.qr_code_id,
                    urun_id = emanet.urun_id,
                    emanet_id = emanet.id
                });

                commandExecuter.ExecuteSpReader("fun_silinen_emanetler_insert", parameterBag);
                if (request.SistemdenCikarma)
                {
                    var sayi = 1;  // emanetten silme, btk kaydımız bulunmadığı için her zaman adet 1 olacaktır.
                    var kayit = this.GetEnvanterTakip(emanet.urun_id);
                    // Zeroing id makes the fetched record a new row instead of the existing one.
                    // The sale item link points at the emanet id, and the purchase link is
                    // cleared.
                    kayit.id = 0;
                    kayit.alis_kalem_id = 0;
                    kayit.satis_kalem_id = emanet.id;
                    kayit.urun_miktar = 1;
                    kayit.urun_toplam_maliyet = kayit.urun_birim_maliyet;
                    kayit.islem_tarihi = DateTime.Now;
                    kayit.satis_birim_tutar = 0;
                    kayit.satis_toplam_tutar = 0;
                    // Each running total drops by one. For example, with 5 units at unit cost 20,
                    // the after-count becomes 4 and the after-value 4 × 20 = 80.
                    kayit.islem_sonrasi_toplam_envanter_adet = kayit.islem_sonrasi_toplam_envanter_adet - sayi;
                    kayit.islem_sonrasi_toplam_envanter_tutar = kayit.urun_birim_maliyet * kayit.islem_sonrasi_toplam_envanter_adet;
                    kayit.envanter_stok = kayit.envanter_stok - sayi;
                    kayit.emanet_adet = kayit.emanet_adet - sayi;
                    kayit.islem_tipi = (int)StokHareketTipleri.emanet_silinmesi;
                    var snippet = CommandBuilderHelper.SistemdenCikarilanUrunlerEnvanterOlustur(new List<ProductPassiveCount>{
                        new ProductPassiveCount{
                            envanter_kayit = kayit,
                            urun_id = emanet.urun_id,
                            adet = 1
                        }
                    });
                    commandExecuter.ExecuteCommandNonReader(snippet);
                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // An exception from either database call, or a null request from a message of
                // another type, yields failure without detail.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
        /// <summary>
        /// Returns the product's latest tracking record, or a new empty one when the lookup fails
        /// or finds nothing, so the arithmetic above then starts from that object's default values.
        /// </summary>
        private ralsarel_rpt_envanter_takip GetEnvanterTakip(int urunId)
        {
            var transaction = new ProductEnvanterBirimMaliyetSelectTransaction();
            var req = new ObjectSelectByIdRequest { id = urunId };
            var result = transaction.ExecuteTransaction(req) as ObjectSelectByIdResponse;
            if (result != null && result.IsTransactionSuccess && result.SelectedByIdItem != null)
            {
                return result.SelectedByIdItem as ralsarel_rpt_envanter_takip;
            }
            return new ralsarel_rpt_envanter_takip();
        }
    }
}
