/*
 * Collects full bill details for the bills a user selected, then adds product data to them. With
 * an XML file path, one GetBillDetail call reads every selected bill from that file. Otherwise the
 * selection is fetched in batches of 50, with credentials looked up for each batch, and the method
 * stops at the first service error. The collected bills then go through product matching, UTS
 * flagging on the batch path, and a pass that copies each matched line's urun_id into its
 * unassigned QR codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.EFatura;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.Commercial.Bill.Requests;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Entegration.Bill.Entegration;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.StaticData.CariSelect.Objects;

namespace RALSAREL.Business.Transactions.Ticari.EFatura
{
    public class EFaturaSelectDetailsTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Used only by UTSUrunKontrol, which logs its exceptions here and then carries on.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as EFaturaSelectDetailsRequest;
            // CariTypeId is what the product matcher receives, while request.CariId selects the
            // warehouse credentials in both branches below.
            var cariId = request.CariTypeId;
            var returnList = new List<RALSAREL.Common.Objects.Commercial.Bill.BillItem>();
            var selectedFaturalar = request.SelectedFaturaList;
            var response = new EFaturaSelectDetailsResponse();

            #region Existing Product Single Select
            //Mevcut Faturadaki Ürünler
            if (!string.IsNullOrEmpty(request.XmlFilePath))
            {
                var _selectTransport = new RALSAREL.Common.Objects.Commercial.Bill.BillDetailRequest();
                // Besides returning credentials, GetUserInfo sets SourceCompany on
                // _selectTransport for the warehouse ids it recognises.
                var selectItem = EFaturaHelper.GetUserInfo(request.CariId, _selectTransport);
                _selectTransport.Username = selectItem.Username;
                _selectTransport.Password = selectItem.Password;
                _selectTransport.PharmCode = selectItem.PharmCode;
                _selectTransport.XmlFilePath = request.XmlFilePath;
                _selectTransport.SelectedBills = selectedFaturalar;
                var billResponse = GetBillDetail.ExecuteTransaction(_selectTransport);
                // A null response or null list simply adds no bills, which leads to
                // IsTransactionSuccess false further down.
                if (billResponse != null && billResponse.SelectedBillList != null)
                {
                    returnList.AddRange(billResponse.SelectedBillList);
                }
            }
            #endregion

            #region Not Existing Product Multi Select
            //Yeni Seçilen Faturalar
            else
            {
                // Works on request.SelectedFaturaList in place and removes each batch once it is
                // processed; for example, 120 bills go out as 50, 50 and 20. If a service error
                // returns early, the failed batch and all later bills are still in the caller's
                // list.
                while (selectedFaturalar.Count > 0)
                {
                    var takeBills = new List<BillItem>();
                    if (selectedFaturalar.Count > 50)
                        takeBills.AddRange(selectedFaturalar.Take(50));
                    else
                        takeBills.AddRange(selectedFaturalar.Take(selectedFaturalar.Count));

                    var _selectTransport = new RALSAREL.Common.Objects.Commercial.Bill.BillDetailRequest();
                    _selectTransport.SelectedBills = takeBills;
                    // Credentials are looked up again for every batch, so each batch triggers its
                    // own warehouse record lookup.
                    var selectItem = EFaturaHelper.GetUserInfo(request.CariId, _selectTransport);
                    _selectTransport.Username = selectItem.Username;
                    _selectTransport.Password = selectItem.Password;
                    _selectTransport.PharmCode = selectItem.PharmCode;
                    var billResponse = GetBillDetail.ExecuteTransaction(_selectTransport);
                    // A service error ends the whole call. Bills gathered from earlier successful
                    // batches are dropped, and only the error text is returned.
                    if (billResponse.HasServiceErrorMessage)
                    {
                        response.HasErrorMessage = true;
                        response.ErrorMessageText = billResponse.ServiceErrorMessage;
                        return response;
                    }
                    if (billResponse.SelectedBillList != null)
                    {
                        returnList.AddRange(billResponse.SelectedBillList);
                    }
                    // Uses the same cutoff of 50 as the Take above, so exactly the bills just sent
                    // are removed.
                    if (selectedFaturalar.Count > 50)
                        selectedFaturalar.RemoveRange(0, 50);
                    else
                        selectedFaturalar.RemoveRange(0, selectedFaturalar.Count);
                }
            }
            #endregion

            // Success requires at least one collected bill; an empty selection or empty replies
            // from the service both report failure.
            if (returnList.Count > 0)
            {
                EFaturaUrunEslestirmeHelper.FaturaUrunEslestir(returnList, cariId);
                // This marks UTS products after matching, and only on the multi-select path.
                if (string.IsNullOrEmpty(request.XmlFilePath))
                {
                    UTSUrunKontrol(returnList);
                }
                response.SelectedFaturaList = returnList;
                response.IsTransactionSuccess = true;
            }
            else
            {
                response.IsTransactionSuccess = false;
            }

            // For each line whose product id is above zero, QR codes still at urun_id 0 take that
            // id. For example, a line with urun_id 812 gives 812 to its unassigned codes, and
            // codes that already have an id keep it.
            if (response.SelectedFaturaList.Count > 0)
            {
                foreach (var item in response.SelectedFaturaList)
                {
                    if (item.KalemListesi != null)
                    {
                        foreach (var kalem in item.KalemListesi)
                        {
                            if (kalem.KalemBilgi.urun_id > 0)
                            {
                                foreach (var qr in kalem.QRCodes)
                                {
                                    if (qr.urun_id == 0)
                                    {
                                        qr.urun_id = kalem.KalemBilgi.urun_id;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return response;
        }

        /// <summary>
        /// Sets UtsUrunmu on every line of every bill from the product record found by urun_id. A
        /// line whose product is not found gets false, and bills with no line list are skipped. Any
        /// exception is logged and swallowed, so lines after the failing one keep their earlier
        /// flag.
        /// </summary>
        public void UTSUrunKontrol(List<BillItem> SelectedBillList)
        {
            try
            {
                if (SelectedBillList != null && SelectedBillList.Count > 0)
                {
                    // The flattened list holds the same line objects as the bills, so flags set on
                    // it show up in the returned bills.
                    var kalemList = new List<FaturaKalemler>();
                    foreach (var item in SelectedBillList)
                    {
                        if (item.KalemListesi != null)
                        {
                            kalemList.AddRange(item.KalemListesi);
                        }
                    }

                    foreach (var kalem in kalemList)
                    {
                        var utsKalem = false;
                        var urunDetayi = UrunlerSelector.UrunById(kalem.KalemBilgi.urun_id);

                        if (urunDetayi != null)
                        {
                            utsKalem = urunDetayi.uts_urun;
                        }

                        kalem.UtsUrunmu = utsKalem;
                    }
                }
            }
            catch (Exception ex)
            {

                log.Error("EFaturaSelectDetailsTransaction -  UTSUrunKontrol hata oluştu.", ex);
            }
        }
    } 
            
}
