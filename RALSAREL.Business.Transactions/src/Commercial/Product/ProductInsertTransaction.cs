/*
 * Creates a product master record in several steps. It normalises the incoming
 * ralsarel_tbl_mustahzar_temel and rejects the Hizmet type unless the product id is one of the
 * cargo services. It then inserts through fun_mustahzar_temel_insert and writes the new id and the
 * stored barcode back onto the same item. On an insert that returns a value it keeps the item and
 * its id in instance fields, which GenerateLogObject turns into one user log entry recording the
 * wholesaler price. The log step therefore reads state left by ExecuteTransaction on the same
 * instance.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Constants;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.Constants.Enums;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class ProductInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.MustahzarTemelBilgiler; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Insert; }
        }

        /// <summary>
        /// These fields hold the last inserted product and its id for GenerateLogObject. They are
        /// set only when the insert returns a value and are not cleared at the start of a run.
        /// </summary>
        private int TargetId;
        private ralsarel_tbl_mustahzar_temel LogItem;
        
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest Request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();

            var _item = Request.InsertItem as ralsarel_tbl_mustahzar_temel;

            // Barcodes shorter than 14 characters are left-padded with zeros, so "12345" becomes
            // "00000000012345". Longer barcodes stay as they are, and null or blank ones are
            // skipped.
            if (!string.IsNullOrWhiteSpace(_item.urun_barkod))
                while (_item.urun_barkod.Length < 14) _item.urun_barkod = "0" + _item.urun_barkod;

            _item.kullanici_fiyat_1_son_tarih = ConvertHelper.DateMinDateFixer(_item.kullanici_fiyat_1_son_tarih);
            _item.kullanici_fiyat_2_son_tarih = ConvertHelper.DateMinDateFixer(_item.kullanici_fiyat_2_son_tarih);
            _item.fiyat_tarih = ConvertHelper.DateMinDateFixer(_item.fiyat_tarih);
            _item.guncelleme_tarihi = ConvertHelper.DateMinDateFixer(_item.guncelleme_tarihi);

            // This runs outside the try, so a null product name throws to the caller. ToUpper with
            // no culture argument uses the current culture's casing rules.
            _item.urun_adi = _item.urun_adi.Trim().ToUpper();

            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // The Hizmet check uses the incoming urun_id. The thrown exception is caught
                // below, so the caller only sees a failed response, not its message.
                if (_item.ilac_tipi == (int)UrunlerConstant.UrunTipi.Hizmet &&
                    !UrunlerConstant.KargoHizmetleri.Contains(_item.urun_id ))
                {
                    //Urun tanimi hizmetler arasında bulunmuyorsa urun tipi hizmet olarak set edilemez.
                    throw new Exception("İlaç Tipi Hizmet olarak seçilemez.");
                }
                var @params = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(_item);
                var result = executer.ExecuteSpReader("fun_mustahzar_temel_insert", @params);

                response.IsTransactionSuccess = true;
                response.InsertedItem = _item;

                if (result.HasValue)
                {
                    (response.InsertedItem as ralsarel_tbl_mustahzar_temel).urun_id = Convert.ToInt32(result.FirstTable.Rows[0][0]);
                    var _urun = response.InsertedItem as ralsarel_tbl_mustahzar_temel;
                    var _id = ((ralsarel_tbl_mustahzar_temel)response.InsertedItem).urun_id;
                    _urun.urun_barkod = UrunlerSelector.UrunById(_id, new MustahzarAramaDetay { SutunListesi = new List<string> { "urun_barkod" } })?.urun_barkod;
                    
                    // LogItem is the same object as the request item, so the log sees the id and
                    // barcode just written.
                    this.LogItem = response.InsertedItem as RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_mustahzar_temel;
                    this.TargetId = this.LogItem.urun_id;
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }

        protected override void GenerateLogObject()
        {
            string _logText = "";

            // Without a stored item, meaning no insert on this instance has returned a value, no
            // log is produced and TransactionLogs is left untouched.
            if (LogItem == null)
                return;

            _logText = "Depocu Fiyatı :" + ConvertHelper.DecimalToStr(LogItem.depocu_fiyat);

            // A new list replaces any earlier one, so the property holds exactly this one entry.
            this.TransactionLogs = new List<ralsarel_tbl_user_log>();
            var _log = new ralsarel_tbl_user_log();
            _log.aciklama = _logText;
            // Date and time come from two separate clock reads, so they can differ slightly.
            _log.log_date = DateTime.Now;
            _log.log_time = DateTime.Now;
            _log.operation_type = (int)ProjectEnums.LogIslemTipleri.UrunEkleme;
            _log.obj_name = LogItem.urun_adi != null ? LogItem.urun_adi : "";
            _log.obj_price = LogItem.eczane_fiyat;
            _log.target_id = this.TargetId;
            _log.transaction_name = "ProductInsertTransaction";

            this.TransactionLogs.Add(_log);
        }
    }
}
