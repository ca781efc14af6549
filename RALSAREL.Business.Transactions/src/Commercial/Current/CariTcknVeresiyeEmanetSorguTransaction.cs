/*
 * Gathers one patient account's standing for a point-of-sale query: individual and group credit
 * ("veresiye") values, warning notes, and individual and group held items ("emanet"). A positive
 * CariId selects id-based procedures, and otherwise the TCKN-based procedures are used and the
 * account id is read from the TCKN's patient record. The held-item lookups then run through
 * EmanetFilterSelectTransaction and EmanetGruptanSelectTransaction with that id. Each section
 * fills its response field only when data comes back. An exception anywhere is logged, leaves the
 * fields already filled, and reports failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CariTcknVeresiyeEmanetSorguTransaction : BaseBusinessTransaction
    {
        #region OverRides

        /// <summary>
        /// Parameter names that the procedures below expect.
        /// </summary>
        private const string CS_PARAMETER_TCKN = "_tckn";
        private const string CS_PARAMETER_ID = "_id";
        private const string IdList = "_id_list";
        private const string CS_PARAMETER_CARIID = "_cari_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var requestMessage = RequestMessage as CariTcknVeresiyeEmanetSorguRequest;
            var responseMessage = new CariTcknVeresiyeEmanetSorguResponse();
            try
            {
                var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                // cariId starts as the request's id and is replaced on the TCKN path before the
                // held-item lookups use it.
                int cariId = requestMessage.CariId;

                // Only a positive CariId takes the id path, so zero or a negative id falls back to
                // the TCKN.
                if (requestMessage.CariId > 0)
                {
                    #region Vereseiye
                    ParameterBag prms = new ParameterBag();
                    prms.AddNewParameter(CS_PARAMETER_CARIID, requestMessage.CariId);
                    // Individual credit is read as the first column of the first row and converted
                    // to text.
                    var resultVeresiyeBereysel = commandExecuter.ExecuteSpReader("fun_veresiye_bireysel_select_by_id", prms);
                    if (resultVeresiyeBereysel.HasValue)
                    {
                        // A database NULL here is a DBNull, which ToString turns into an empty
                        // string.
                        responseMessage.VeresiyeBireysel = resultVeresiyeBereysel.FirstTable.Rows[0][0].ToString();
                    }
                    prms = new ParameterBag();
                    prms.AddNewParameter(CS_PARAMETER_CARIID, requestMessage.CariId);
                    var resultVeresiyeGrup = commandExecuter.ExecuteSpReader("fun_veresiye_grup_select_by_cari_id", prms);
                    if (resultVeresiyeGrup.HasValue)
                    {
                        // A database NULL arrives as DBNull, which passes this null check and
                        // becomes an empty string.
                        if (resultVeresiyeGrup.FirstTable.Rows[0][0] != null)
                           responseMessage.VeresiyeGrup = resultVeresiyeGrup.FirstTable.Rows[0][0].ToString();
                    }

                    #endregion
                    #region HastaNot
                    prms = new ParameterBag();
                    // The note lookup by id takes "_id", while the credit lookups above take
                    // "_cari_id".
                    prms.AddNewParameter(CS_PARAMETER_ID, requestMessage.CariId);
                    var resultHastaNotBilgi = commandExecuter.ExecuteSpReader("fun_hasta_not_select_by_id", prms);
                    if (resultHastaNotBilgi.HasValue)
                    {
                        // Only notes marked uyari_not are kept, so HastaNot can be an empty list
                        // when the account has notes but none are warnings.
                        var result = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_notlar>(resultHastaNotBilgi.FirstTable).Where(y => y.uyari_not == true);
                        responseMessage.HastaNot = result.ToList();
                    }
                    #endregion
                }
                else
                {
                    #region Vereseiye
                    // Same three lookups as the id path, keyed by TCKN with the "_tckn" parameter.
                    ParameterBag prms = new ParameterBag();
                    prms.AddNewParameter(CS_PARAMETER_TCKN, requestMessage.TCKN);
                    var resultVeresiyeBereysel = commandExecuter.ExecuteSpReader("fun_veresiye_bireysel_select", prms);
                    if (resultVeresiyeBereysel.HasValue)
                    {
                        responseMessage.VeresiyeBireysel = resultVeresiyeBereysel.FirstTable.Rows[0][0].ToString();
                    }
                    prms = new ParameterBag();
                    prms.AddNewParameter(CS_PARAMETER_TCKN, requestMessage.TCKN);
                    var resultVeresiyeGrup = commandExecuter.ExecuteSpReader("fun_veresiye_grup_select", prms);
                    if (resultVeresiyeGrup.HasValue)
                    {
                        if(resultVeresiyeGrup.FirstTable.Rows[0][0] != null)
                            responseMessage.VeresiyeGrup = resultVeresiyeGrup.FirstTable.Rows[0][0].ToString();
                    }

                    prms = new ParameterBag();
                    prms.AddNewParameter(CS_PARAMETER_TCKN, requestMessage.TCKN);
                    var resultHastaNotBilgi = commandExecuter.ExecuteSpReader("fun_hasta_not_select_by_tckn", prms);
                    if (resultHastaNotBilgi.HasValue)
                    {
                        var result = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_notlar>(resultHastaNotBilgi.FirstTable).Where(y => y.uyari_not == true);
                        responseMessage.HastaNot = result.ToList();
                    }

                    // The held items below are looked up by id, so the TCKN's patient id is read;
                    // -1 matches no patient, where 0 would list every patient's held items.
                    prms = new ParameterBag();
                    prms.AddNewParameter(CS_PARAMETER_TCKN, requestMessage.TCKN);
                    var resultHasta = commandExecuter.ExecuteSpReader("fun_cari_hasta_selectbytckn", prms);
                    // The id is read from the "id" column of the first returned row.
                    cariId = resultHasta.HasValue ? Convert.ToInt32(resultHasta.FirstTable.Rows[0]["id"]) : -1;
                    #endregion
                }
                #region  BireyselEmanet
                // Held items are looked up by the account id, on the TCKN path that of the TCKN's
                // patient.
                EmanetFilterSelectTransaction emanetFilterSelect = new EmanetFilterSelectTransaction();
                // Only the patient id and selectType 3 identify the query. Product and group are
                // set to 0, and all four dates are left null.
                EmanetFilterSelectRequest emanetFilterSelectRequest = new EmanetFilterSelectRequest();
                emanetFilterSelectRequest.hastaId = cariId;
                emanetFilterSelectRequest.urunId = 0;
                emanetFilterSelectRequest.startDate = null;
                emanetFilterSelectRequest.endDate = null;
                emanetFilterSelectRequest.vadeStartDate = null;
                emanetFilterSelectRequest.vadeEndDate = null;
                emanetFilterSelectRequest.HastaGrup = 0;
                emanetFilterSelectRequest.selectType = 3;


                // The nested transaction is called directly and handles its own exceptions. A
                // failed or non-matching response leaves EmanetBireysel unset.
                var emanetFilterSelectResponse = emanetFilterSelect.ExecuteTransaction(emanetFilterSelectRequest) as EmanetFilterSelectResponse;
                if (emanetFilterSelectResponse !=null && emanetFilterSelectResponse.IsTransactionSuccess && emanetFilterSelectResponse.emanetList != null)
                {
                    // The list items are copied into Emanet objects by EmanetListObjToEmanet.
                    responseMessage.EmanetBireysel = EmanetListObjToEmanet(emanetFilterSelectResponse.emanetList);
                }
                #endregion
                #region  GrupEmanet

                // Group held items are looked up by the same id. Failure leaves EmanetGrup
                // unset.
                EmanetGruptanSelectTransaction emanetGruptanSelect = new EmanetGruptanSelectTransaction();
                ObjectSelectByIdRequest objectSelectByIdRequest = new ObjectSelectByIdRequest();
                // On the TCKN path this is -1 when no patient was found, the same id the
                // individual lookup used.
                objectSelectByIdRequest.id = cariId;

                var emanetGruptanSelectResponse = emanetGruptanSelect.ExecuteTransaction(objectSelectByIdRequest) as EmanetGruptanSelectResponse;
                if (emanetGruptanSelectResponse != null && emanetGruptanSelectResponse.IsTransactionSuccess)
                {
                    if (emanetGruptanSelectResponse.emanetList != null)
                    {
                        responseMessage.EmanetGrup = emanetGruptanSelectResponse.emanetList;
                    }
                }
                #endregion
                // Success is reported once every lookup has run, even when some sections returned
                // nothing and left their fields unset.
                responseMessage.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The exception is written to the log, and the response still goes back with
                // whatever fields were filled before it.
                SystemHelpers.SaveExceptionLog(ex);
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
        #endregion 

        #region Commons

        /// <summary>
        /// Copies each list item into a new Emanet, with a fresh ralsarel_tbl_emanet holding the
        /// listed fields. It throws if an item has a null EmanetBilgi.
        /// </summary>
        private List<Emanet> EmanetListObjToEmanet(List<EmanetListObject> emanetObjList)
        {
            // A null emanetObjList throws in the foreach, and an empty one yields an empty list.
            List<Emanet> emanetList = new List<Emanet>();
            foreach (var item in emanetObjList)
            {
                // The hastaAdi, urunAdi and kullaniciAdi names come from the item's EmanetBilgi,
                // not from the list item itself.
                emanetList.Add(new Emanet {
                        itsDurum = item.ItsDurum
                        ,
                        qrCode = item.QrCode
                        ,
                        emanetBilgi = new ralsarel_tbl_emanet
                        {
                            emanet_fiyat_notu = item.EmanetBilgi.emanet_fiyat_notu
                        ,
                            emanet_notu = item.EmanetBilgi.emanet_notu
                        ,
                            emanet_tarihi = item.EmanetBilgi.emanet_tarihi
                        ,
                           gecerli_psf_tutar =  item.EmanetBilgi.gecerli_psf_tutar
                        ,
                            hasta_id = item.EmanetBilgi.hasta_id
                        ,
                            id = item.EmanetBilgi.id
                        ,
                            kapandi = item.EmanetBilgi.kapandi
                        ,
                            qr_code_id = item.EmanetBilgi.qr_code_id
                        ,
                            toplu_aktarim = item.EmanetBilgi.toplu_aktarim
                        ,
                            urun_id = item.EmanetBilgi.urun_id
                        ,
                            vade_tarihi =item.EmanetBilgi.vade_tarihi
                        },
                        hastaAdi = item.EmanetBilgi.hasta_adi,
                        urunAdi = item.EmanetBilgi.urun_adi,
                        kullaniciAdi = item.EmanetBilgi.kullanici_adi
                    }
                );
            }
            return emanetList;
        }
        #endregion
    }
}
