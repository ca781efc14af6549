/*
 * Gathers the data stored for one patient TCKN: individual and group credit values, patient notes
 * flagged as warnings, and optionally individual and group consignment items. Each query is a
 * separate stored function call on one command executer, each with a new ParameterBag. Consignment
 * lists load only when ListeVarmi is 1. Each consignment item costs one extra fun_emanet_qr_select
 * call and one product lookup to get its QR string and product name. Any exception marks the
 * response failed but keeps the fields already filled.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.Helpers;
namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaTCKNSorguTransaction : BaseBusinessTransaction
    {
        #region Parameters
        private const string CS_PARAMETER_TCKN = "_tckn";
        private const string CS_PARAMETER_ID = "_id";
        #endregion

        /// <summary>
        /// Parameter name for the list of QR code ids sent to fun_emanet_qr_select. Each call here
        /// sends a one-element list.
        /// </summary>
        private const string IdList = "_id_list";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A null request, or a request of another type, makes request.TCKN throw below; the
            // catch turns that into failure.
            var request = RequestMessage as MedulaTCKNSorguRequest;
            MedulaTCKNSorguResponse response = new MedulaTCKNSorguResponse();

            try
            {
                var _cmd = Data.DependencyController.Build.GetCommandExecuter();

                ParameterBag _prmb = new ParameterBag();
                _prmb.AddNewParameter(CS_PARAMETER_TCKN, request.TCKN);
                var _returnVB = _cmd.ExecuteSpReader("fun_veresiye_bireysel_select", _prmb);

                if (_returnVB.HasValue)
                {
                    // Only the first column of the first row is read and converted to a string.
                    response.VeresiyeBireysel = Convert.ToString(_returnVB.FirstTable.Rows[0][0]);
                }

                // A new bag is built for each call, so parameters from earlier queries are not
                // carried over.
                _prmb = new ParameterBag();
                _prmb.AddNewParameter(CS_PARAMETER_TCKN, request.TCKN);
                var _returnVG = _cmd.ExecuteSpReader("fun_veresiye_grup_select", _prmb);

                if (_returnVG.HasValue)
                {
                    response.VeresiyeGrup = Convert.ToString(_returnVG.FirstTable.Rows[0][0]);
                }

                _prmb = new ParameterBag();
                _prmb.AddNewParameter(CS_PARAMETER_TCKN, request.TCKN);
                var _returnStringHn = _cmd.ExecuteSpReader("fun_hasta_not_select_by_tckn", _prmb);

                if (_returnStringHn.HasValue)
                {
                    // Only notes with uyari_not set to true are kept. If the query returns
                    // nothing, HastaNotu stays unset.
                    response.HastaNotu = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_notlar>(_returnStringHn.FirstTable).Where(x => x.uyari_not == true).ToList();
                }

                // Only the exact value 1 loads the consignment lists; any other value skips both
                // queries.
                if (request.ListeVarmi == 1)
                {
                    _prmb = new ParameterBag();
                    _prmb.AddNewParameter(CS_PARAMETER_TCKN, request.TCKN);
                    var _returnEB = _cmd.ExecuteSpReader("fun_emanet_bireysel_select", _prmb);
                    if (_returnEB.HasValue)
                    {
                        List<ralsarel_tbl_emanet> _returnListEB = new List<ralsarel_tbl_emanet>();
                        _returnListEB = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_emanet>(_returnEB.FirstTable).ToList();
                        List<MdlEmanetObject> CsEmanetB = new List<MdlEmanetObject>();
                        foreach (ralsarel_tbl_emanet item in _returnListEB)
                        {
                            List<int> qrCodeItem = new List<int>();
                            qrCodeItem.Add(item.qr_code_id);

                            ParameterBag _prm = new ParameterBag();
                            _prm.AddNewParameter(IdList, qrCodeItem);
                            var _returnQr = _cmd.ExecuteSpReader("fun_emanet_qr_select", _prm);

                            string urunAdi = string.Empty;

                            // The product name stays empty when no product matches urun_id.
                            var urun = UrunlerSelector.UrunById(item.urun_id);
                            if (urun != null) 
                                urunAdi = urun.urun_adi;

                            string atc = "";
                            if (_returnQr.HasValue)
                            {
                                List<ralsarel_tbl_qr_kod> _returnListQr = new List<ralsarel_tbl_qr_kod>();
                                _returnListQr = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(_returnQr.FirstTable).ToList();
                                // If several QR rows come back, atc ends up as the code of the
                                // last one. If none come back, atc stays empty.
                                foreach (ralsarel_tbl_qr_kod Qritem in _returnListQr)
                                {
                                    atc = QRObjectCreateHelper.QRObjectToCode(Qritem); // Qr Koda dönüştür
                                }
                            }
                            // Individual items use the constructor without a patient id. Group
                            // items at 510 also pass hasta_id.
                            var itemD = new MdlEmanetObject(atc, item.emanet_tarihi, urunAdi, item.gecerli_psf_tutar, item.emanet_notu, item.emanet_fiyat_notu);

                            CsEmanetB.Add(itemD);
                        }
                        response.EmanetBireysel = CsEmanetB;
                    }

                    _prmb = new ParameterBag();
                    _prmb.AddNewParameter(CS_PARAMETER_TCKN, request.TCKN);
                    var _returnEG = _cmd.ExecuteSpReader("fun_emanet_grup_select", _prmb);
                    if (_returnEG.HasValue)
                    {
                        List<ralsarel_tbl_emanet> _returnListEG = new List<ralsarel_tbl_emanet>();
                        _returnListEG = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_emanet>(_returnEG.FirstTable).ToList();
                        List<MdlEmanetObject> CsEmanetG = new List<MdlEmanetObject>();
                        foreach (ralsarel_tbl_emanet item in _returnListEG)
                        {
                            List<int> qrCodeItem = new List<int>();
                            qrCodeItem.Add(item.qr_code_id);

                            ParameterBag _prm = new ParameterBag();
                            _prm.AddNewParameter(IdList, qrCodeItem);
                            var _returnQr = _cmd.ExecuteSpReader("fun_emanet_qr_select", _prm);

                            string urunAdi = string.Empty;

                            var urun = UrunlerSelector.UrunById(item.urun_id);
                            if (urun != null) 
                                urunAdi = urun.urun_adi;

                            string atc = "";
                            if (_returnQr.HasValue)
                            {
                                List<ralsarel_tbl_qr_kod> _returnListQr = new List<ralsarel_tbl_qr_kod>();
                                _returnListQr = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(_returnQr.FirstTable).ToList();
                                foreach (ralsarel_tbl_qr_kod Qritem in _returnListQr)
                                {
                                    atc = QRObjectCreateHelper.QRObjectToCode(Qritem); // Qr Koda dönüştür
                                }
                            }
                            var hasta = item.hasta_id;
                            var itemD = new MdlEmanetObject(atc, item.emanet_tarihi, urunAdi, item.gecerli_psf_tutar, item.emanet_notu, item.emanet_fiyat_notu, hasta);

                            CsEmanetG.Add(itemD);
                        }
                        response.EmanetGrup = CsEmanetG;
                    }
                }

                // Success is set even when some or all queries return no rows; those response
                // fields just stay unset.
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // Fields filled before the exception stay on the response alongside the failure
                // flag.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
