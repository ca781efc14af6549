/*
 * Saves a purchase invoice and its lines in one SQL batch and reports lines that differ from their
 * orders. First FaturaAktarimHelper.HataliQrKodlariTemizle runs on the request. The batch then
 * creates a temp table, runs the generated invoice insert and the QR-code requirement update, and
 * reads the temp table back. The returned rows are used twice: FaturaKalemIdAyarla writes the ids
 * back onto the request, and rows with id_tipi 1 go to fun_alis_siparis_kontrol to find lines that
 * differ from their order. GenerateLogObject afterwards looks up the invoice by TargetId in the
 * log view and builds one log entry.
 */
using RALSAREL.Business.Transactions.Logs;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData.Enums;
using RALSAREL.Common.StaticData.Session;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    /// <summary>
    /// Fatura Kaydetmek için kullanılan Transationdır.
    /// </summary>
    public class FaturaInsertTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Invoice id that GenerateLogObject uses for the log-view lookup and as the log entry's
        /// target id.
        /// </summary>
        private int TargetId;
        /// <summary>
        /// Log-view row read in GenerateLogObject; the log entry is built from its fields.
        /// </summary>
        ralsarel_view_alis_fatura_log preLogFatura;

        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.purchase;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.tableInsertUpdate;
            }
        }

        /// <summary>
        /// Fatura kaydetmek için kullanılan ExecuteTransaction methodudur.
        /// </summary>
        /// <param name="RequestMessage">
        /// Bu metotta kaydedilmesi istenen fatura bilgileri gelir.
        /// Faturanın vade tarihi, adeti, bedeli, müstahzar bilgileri gelir.
        /// </param>
        /// <returns>Eğer metot başarılı olursa transaction başarılı gelir.
        /// Kaydedilen fatura bilgileri ve siparişten farklı olan kalemler döner.
        /// </returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            //temp değişkenleri
            //tutulan fatura miktarının toplamı
            double toplamFaturaBedeli = 0;

            //tutulan fatura iskonto miktarının toplamı
            double iskontoMiktariToplami = 0;
            //faturanın tüm kalemleri için belirlenen toplam tutarı
            double brutToplamTutar = 0;

            //gelen parametrelerin dataya çevrilmesi
            var requestTemp = RequestMessage as FaturaInsertRequest;
            //geri dönüş mesajının datasına atanan değerler
            var responseTemp = new FaturaInsertResponse();

            ICommandExecuter cmndExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            // This call runs before the try block, so an exception from it is not caught by this
            // method.
            FaturaAktarimHelper.HataliQrKodlariTemizle(requestTemp);
            try
            {
                #region Request header attach 

                // A request without a header gets one whose user is the current session user.
                if (requestTemp.Header == null)
                {
                    // arka plan servislerinden gelen kaydederken gelen requesterte user yok. kullanıcya ait user bu şekilde genereate ediliyor.
                    requestTemp.Header = new BusinessRequestHeader { User = new RALSAREL.Common.Objects.SystemTypes.RALSARELUser() { UserId = RalsarelSession.UserId } };
                }

                #endregion
                //karekod zorunluluk güncelleme komutunun oluşması
                var qrKodUpdate = CommandBuilderHelper.GetKarekodZorunlulukUpdateCommand(requestTemp);
                //temp table oluşturan komut
                const string createTempTableSql = @"DO $$
BEGIN
DROP TABLE IF EXISTS fatura_kalem_id_list;
CREATE TEMP TABLE fatura_kalem_id_list
(
	kalem_id integer,
	fatura_no character varying(50),
	kalem_order integer,id_tipi integer)
ON COMMIT DROP;
END $$;
";

                //fatura kaydet
                var insertFaturaSql = CommandBuilderHelper.GenerateFaturaInsertSql(requestTemp);
                // Order matters: the temp table must exist before the insert SQL fills it, and the
                // closing SELECT returns its rows as the first result table. Because the table is
                // declared ON COMMIT DROP, it is read within this same command.
                var executeSql = createTempTableSql + insertFaturaSql + qrKodUpdate + "SELECT * FROM fatura_kalem_id_list";
                var resultBag = cmndExec.ExecuteReaderCommand(executeSql, false);
                //faturanın editlerken kaydedilen kalemleri için id'lerinin eklenme işlemi
                #region Satır Ids Setter

                FaturaAktarimHelper.FaturaKalemIdAyarla(requestTemp, resultBag);

                #endregion

                // Without returned rows, none of the response fields below are set.
                if (resultBag.HasValue)
                {
                    responseTemp.IsTransactionSuccess = true;
                    // The request's due-date list is passed back as the account movements.
                    responseTemp.CariHareket = requestTemp.VadeList;

                    var siparisKontrolList = new List<int>();

                    foreach (DataRow item in resultBag.FirstTable.Rows)
                    {
                        // Only rows marked id_tipi 1 are checked against orders. For example, rows
                        // (10,1), (11,2) and (12,1) send ids 10 and 12.
                        if (DataRowExtensions.Field<int>(item, "id_tipi") == 1)
                        {
                            int kalem_id = DataRowExtensions.Field<int>(item, "kalem_id");
                            siparisKontrolList.Add(kalem_id);
                        }
                    }

                    if (siparisKontrolList.Count > 0)
                    {
                        ParameterBag param = new ParameterBag();
                        param.AddNewParameter("_fatura_kalem_list", siparisKontrolList, false);
                        ResultBag resultBagSiparisKontrol = cmndExec.ExecuteSpReader("fun_alis_siparis_kontrol", param);
                        // The list is created whenever any id is checked, so it is empty rather
                        // than null when no line differs.
                        responseTemp.FarkliSiparisListesi = new List<FarkliSiparisObject>();
                        if (resultBagSiparisKontrol.HasValue)
                        {
                            // Each row pairs the line's value with the order's value for price,
                            // quantity, free goods and due date. Field<T> throws on DBNull for
                            // these non-nullable types, and the outer catch then marks the
                            // response failed.
                            foreach (DataRow item in resultBagSiparisKontrol.FirstTable.Rows)
                            {
                                responseTemp.FarkliSiparisListesi.Add(new FarkliSiparisObject()
                                {
                                    UrunAdi = item.Field<string>("urun_adi"),
                                    FaturaNo = item.Field<string>("fatura_no"),
                                    DepocuFiyatKalem = item.Field<decimal>("depocu_fiyat_kalem"),
                                    DepocuFiyatSiparis = item.Field<decimal>("depocu_fiyat_siparis"),
                                    MalAdetKalem = item.Field<int>("mal_adet_kalem"),
                                    MalAdetSiparis = item.Field<int>("mal_adet_siparis"),
                                    MalFazlasiKalem = item.Field<int>("mal_fazlasi_kalem"),
                                    MalFazlasiSiparis = item.Field<int>("mal_fazlasi_siparis"),
                                    VadeTarihKalem = item.Field<DateTime>("vade_tarihi_kalem"),
                                    VadeTarihSiparis = item.Field<DateTime>("vade_tarihi_siparis"),
                                });
                            }
                        }
                    }
                    //fatura bilgileri gelen request formatında geri döner
                    responseTemp.FaturaListesi = new FaturaInsertRequest[] { requestTemp };

                }

                // Every path through the try block returns here.
                return responseTemp;

            }
            catch (Exception ex)
            {
                // The exception is logged and the response is marked failed.
                SystemHelpers.SaveExceptionLog(ex, "");
                responseTemp.IsTransactionSuccess = false;
            }

            if (toplamFaturaBedeli < 0 || iskontoMiktariToplami < 0 || brutToplamTutar < 0)
            {
                return null;
            }
            return responseTemp;
        }

        protected override void GenerateLogObject()
        {
            // Any failure during the lookup or mapping is swallowed, so logging cannot affect the
            // saved invoice; in that case no entry is added.
            try
            {
                var logAlisFaturaSelector = new UserLogAlisFaturaSelectByIdTransaction();
                var request = new ObjectSelectByIdRequest();
                request.id = TargetId;
                var logAlisFatura = logAlisFaturaSelector.ExecuteTransaction(request) as ObjectSelectByIdResponse;
                if (logAlisFatura != null && logAlisFatura.IsTransactionSuccess)
                {
                    // The as cast gives null if the item is not this view type; the next check
                    // then throws, and the catch below swallows it.
                    preLogFatura = logAlisFatura.SelectedByIdItem as ralsarel_view_alis_fatura_log;
                    string faturaTipi = "";
                    // fatura_tipi values 0, 1 and 2 get labels; any other value leaves the label
                    // empty.
                    if (preLogFatura.fatura_tipi == 0)
                    {
                        faturaTipi = "Fatura";
                    }
                    else if (preLogFatura.fatura_tipi == 2)
                    {
                        faturaTipi = "İrsaliye";
                    }
                    else if (preLogFatura.fatura_tipi == 1)
                    {
                        faturaTipi = "İrsaliyeli Fatura";

                    }

                    String faturaAciklama = faturaTipi + " No: " + preLogFatura.fatura_no;

                    // The log list is created only once the lookup succeeds; otherwise it is left
                    // as it was.
                    TransactionLogs = new List<ralsarel_tbl_user_log>();

                    ralsarel_tbl_user_log tempLog = new ralsarel_tbl_user_log();
                    tempLog.aciklama = faturaAciklama;
                    tempLog.log_date = DateTime.Now;
                    tempLog.log_time = DateTime.Now;
                    // islem_tipi chooses the operation type: a plain invoice logs tableInsert, a
                    // sales-invoice issue logs custom04, and any other value leaves operation_type
                    // unset.
                    switch (preLogFatura.islem_tipi)
                    {
                        case (short)FaturaType.Fatura:
                            tempLog.operation_type = (int)AuthenticationOperationType.tableInsert;
                            break;
                        case (short)FaturaType.Satis_Faturasi_Kesme:
                            tempLog.operation_type = (int)AuthenticationOperationType.custom04;
                            break;
                    }

                    tempLog.aciklama = faturaAciklama;
                    tempLog.obj_name = preLogFatura.carikisaadi != null ? preLogFatura.carikisaadi : "";
                    tempLog.other = preLogFatura.efatura_aktarim ? "E-Fatura aktarımı" : "";
                    tempLog.obj_price = preLogFatura.toplam_brut_fiyat;
                    tempLog.target_id = TargetId;
                    tempLog.transaction_name = "FaturaInsertTransaction";

                    TransactionLogs.Add(tempLog);


                }
            }
            catch (Exception ex)
            {


            }

        }
    }
}
