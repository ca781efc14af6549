/*
 * Builds a full view of one invoice. The header comes from fun_fatura_select and the lines from
 * fun_fatura_kalem_get_by_fatura_id. For each line, product data comes from UrunlerSelector and QR
 * codes from fun_qr_kod_select_byfaturakalemid. Lines whose product is not found are left out of
 * FaturaKalemler, and their product ids are listed in MevcutOlmayanUrunIdList instead. Each found
 * line costs one more database call for its QR codes, and any exception is logged through Logger
 * and marks the response failed.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.Objects.Logs;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    /// <summary>
    /// Verilen fatura numarasına karşılık olarak fatura kalemlerini ve ilgili ürünleri DB üzerinden alan transaction
    /// </summary>
    public class FaturaKalemWithUrunSelectTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Parameter names for the calls below; faturaId serves both the header query and the line
        /// query.
        /// </summary>
        private const string faturaKalemId = "_fatura_kalem_id";
        private const string faturaId = "_fatura_id";

        /// <summary>
        /// Bu method filtreleme sonucuna göre fatura kalemleri bilgisi geri döner
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var requestMessageTemp = RequestMessage as RALSAREL.Common.BusinessMessages.FaturaKalemWithUrunRequest;
            var responseMessageTemp = new FaturaKalemWithUrunResponse();

            // Collects the lines whose product was found.
            var bill = new List<FaturaKalemler>();
            List<int> olmayanUrunIdler = new List<int>();

            ICommandExecuter cmndExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                //fatura girisleri

                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(faturaId, requestMessageTemp.FaturaId, false);
                var resultBagg = cmndExec.ExecuteSpReader("fun_fatura_select", parameterBag);
                if (resultBagg.HasValue)
                {
                    // Only the first row is mapped; with no rows, FaturaBilgi stays unset.
                    responseMessageTemp.FaturaBilgi = MappingHelper.MapSingleObject<ralsarel_tbl_fatura>(resultBagg.FirstTable.Rows[0]);
                }

                //fatura kalemler

                ParameterBag parameterBag1 = new ParameterBag();
                parameterBag1.AddNewParameter(faturaId, requestMessageTemp.FaturaId, false);
                var resultBag = cmndExec.ExecuteSpReader("fun_fatura_kalem_get_by_fatura_id", parameterBag1);
                // Success is set before the lines are processed, so an exception while processing
                // them still clears it in the catch.
                responseMessageTemp.IsTransactionSuccess = true;
                if (resultBag.HasValue)
                {
                    foreach (ralsarel_tbl_fatura_kalem kalem in MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_fatura_kalem>(resultBag.FirstTable))
                    {
                        FaturaKalemler fat = new FaturaKalemler();
                        fat.KalemBilgi = kalem;


                        // A null result marks the product as missing. For example, lines for
                        // products 3, 8 and 3, where 8 is unknown, give two returned lines and the
                        // id list [8]; a repeated unknown id is listed once per line.
                        var result = UrunlerSelector.UrunById(kalem.urun_id);

                        if(result == null)
                        {
                            olmayanUrunIdler.Add(kalem.urun_id);
                        }
                        else
                        {
                            fat.UrunAdi = result.urun_adi;
                            fat.EczaneFiyat = result.eczane_fiyat;
                            fat.UtsUrunmu = result.uts_urun;
                            // Each line copies the account id from the header, so this relies on
                            // the header query having returned a row.
                            fat.cari_id = responseMessageTemp.FaturaBilgi.cari_id;
                            fat.UrunBarkod = result.urun_barkod;


                            ParameterBag parameterBag2 = new ParameterBag();
                            parameterBag2.AddNewParameter(faturaKalemId, kalem.fatura_kalem_id, false);
                            var resultBag1 = cmndExec.ExecuteSpReader("fun_qr_kod_select_byfaturakalemid", parameterBag2);

                            // A null mapping result becomes an empty list, so QRCodes is never
                            // null on returned lines.
                            ralsarel_tbl_qr_kod[] qrList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(resultBag1.FirstTable);
                            if (qrList != null)
                            {
                                fat.QRCodes = qrList.ToList();
                            }else
                            {
                                fat.QRCodes = new List<ralsarel_tbl_qr_kod>();
                            }

                            bill.Add(fat);
                        }
                                              
                    }

                    // Both lists are assigned only when the line query returned rows.
                    responseMessageTemp.FaturaKalemler = bill.ToArray();

                    responseMessageTemp.MevcutOlmayanUrunIdList = olmayanUrunIdler;

                }

            }
            catch (Exception e)
            {
                Logger.Error("[FaturaKalemWithUrunSelectTransaction] transaction metodunda bir hata oldu.", e);
                responseMessageTemp.IsTransactionSuccess = false;
            }

            return responseMessageTemp;

        }
    }
}
