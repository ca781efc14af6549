/*
 * Removes QR code entries that carry neither a batch number nor a serial number from invoice
 * items, and writes database-assigned invoice and item ids back into insert requests. The batch
 * overloads only loop over their invoice lists and hand each invoice to the single-invoice
 * overload. The id-assignment methods read rows from the first table of a ResultBag. They split
 * those rows into invoice-id rows and item-id rows, then change the request objects in place. They
 * return nothing, so callers see results only through the mutated requests.
 */
using RALSAREL.Data.DBExecuter.DBBases;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Commercial.Bill;
using System.Data;

namespace RALSAREL.Common.Helpers.CodeBuilders
{
    public static class FaturaAktarimHelper
    {
        public static void HataliQrKodlariTemizle(TopluFaturaInsertRequest fRequest)
        {

            foreach (FaturaInsertRequest mRequest in fRequest.FaturaListesi)
            {
                FaturaAktarimHelper.HataliQrKodlariTemizle(mRequest);
            }
        }

        /// <summary>
        /// Changes only the QRCodes lists of this invoice's items; other item data is left
        /// untouched.
        /// </summary>
        public static void HataliQrKodlariTemizle(FaturaInsertRequest fRequest)
        {
            // Acts only as a gate: if no item has a QR entry with both parti_numarasi and
            // seri_numarasi null or empty, the invoice is left unchanged.
            List<RALSAREL.Common.Objects.Commercial.Bill.FaturaKalemler> hatalilar = fRequest.Kalemler.Where(ex => ex.QRCodes != null && ex.QRCodes.Count > 0 && ex.QRCodes.Where(z => String.IsNullOrEmpty(z.parti_numarasi) && String.IsNullOrEmpty(z.seri_numarasi)).Count() > 0).ToList();

            if (hatalilar != null && hatalilar.Count > 0)
            {
                foreach (FaturaKalemler mKalem in fRequest.Kalemler)
                {
                    if (mKalem.QRCodes != null && mKalem.QRCodes.Count > 0)
                    {
                        // The empty entries are copied into a separate list first, because
                        // removing them while enumerating QRCodes itself would throw.
                        List<Objects.DataBaseTypes.ralsarel_tbl_qr_kod> hataliQrCodeler = mKalem.QRCodes.Where(ex => String.IsNullOrEmpty(ex.parti_numarasi) && String.IsNullOrEmpty(ex.seri_numarasi)).ToList();

                        if (hataliQrCodeler != null && hataliQrCodeler.Count > 0)
                        {
                            foreach (Objects.DataBaseTypes.ralsarel_tbl_qr_kod mHatali in hataliQrCodeler)
                            {
                                // An item whose QR entries are all empty ends up with an empty,
                                // not null, QRCodes list.
                                mKalem.QRCodes.Remove(mHatali);
                            }
                        }
                    }
                }
            }


        }

        public static void HataliQrKodlariTemizle(BusinessMessages.FaturaListUpdateRequest fRequest)
        {

            foreach (BusinessMessages.FaturaUpdateRequest mRequest in fRequest.GuncellemeFaturalari)
            {
                FaturaAktarimHelper.HataliQrKodlariTemizle(mRequest);
            }
        }

        /// <summary>
        /// Applies the same QR cleanup to FaturaKalemler of an update request.
        /// </summary>
        public static void HataliQrKodlariTemizle(BusinessMessages.FaturaUpdateRequest fRequest)
        {
            List<RALSAREL.Common.Objects.Commercial.Bill.FaturaKalemler> hatalilar = fRequest.FaturaKalemler.Where(ex => ex.QRCodes != null && ex.QRCodes.Count > 0 && ex.QRCodes.Where(z => String.IsNullOrEmpty(z.parti_numarasi) && String.IsNullOrEmpty(z.seri_numarasi)).Count() > 0).ToList();

            if (hatalilar != null && hatalilar.Count > 0)
            {
                foreach (FaturaKalemler mKalem in fRequest.FaturaKalemler)
                {
                    if (mKalem.QRCodes != null && mKalem.QRCodes.Count > 0)
                    {
                        List<Objects.DataBaseTypes.ralsarel_tbl_qr_kod> hataliQrCodeler = mKalem.QRCodes.Where(ex => String.IsNullOrEmpty(ex.parti_numarasi) && String.IsNullOrEmpty(ex.seri_numarasi)).ToList();

                        if (hataliQrCodeler != null && hataliQrCodeler.Count > 0)
                        {
                            foreach (Objects.DataBaseTypes.ralsarel_tbl_qr_kod mHatali in hataliQrCodeler)
                            {
                                mKalem.QRCodes.Remove(mHatali);
                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Each row's id_tipi selects its role. With 0, kalem_id is the new invoice id for the
        /// invoice whose fatura_no matches. Any other value maps the item at position kalem_order
        /// to the id kalem_id.
        /// </summary>
        public static void FaturaKalemIdAyarla(TopluFaturaInsertRequest fRequest, ResultBag rBag)
        {
            List<FaturaKalemIdEslestirmeInfo> eslestirmeBilgileri = new List<FaturaKalemIdEslestirmeInfo>();

            // A null ResultBag, table or row collection skips the row pass, so no ids are
            // assigned.
            if (rBag?.FirstTable?.Rows != null)
            {
                foreach (DataRow drow in rBag?.FirstTable?.Rows)
                {
                    string requestKalemId = drow["kalem_id"].ToString();
                    string kalemOrder = drow["kalem_order"].ToString();
                    string faturaNo = drow["fatura_no"].ToString();
                    // Field<int> throws if id_tipi is DBNull or not stored as an int.
                    int idTipi = drow.Field<int>("id_tipi");

                    int iRequestKalemId = 0;
                    // A kalem_id that does not parse leaves the id at 0, and 0 is still written
                    // back.
                    Int32.TryParse(requestKalemId, out iRequestKalemId);
                    if (idTipi == 0)
                    {
                        // Only the first invoice with this fatura_no receives the id; a duplicate
                        // fatura_no later in the batch keeps its old fatura_id.
                        FaturaInsertRequest fRequestKalem = fRequest.FaturaListesi.FirstOrDefault(ex => ex.FaturaBilgi.fatura_no == faturaNo);

                        if (fRequestKalem != null)
                        {
                            fRequestKalem.FaturaBilgi.fatura_id = iRequestKalemId;
                        }

                        continue;
                    }


                    int iKalemOrder = 0;
                    Int32.TryParse(kalemOrder, out iKalemOrder);

                    FaturaKalemIdEslestirmeInfo mInfo = new FaturaKalemIdEslestirmeInfo() {
                        FaturaNo = faturaNo,
                        KalemId = iRequestKalemId,
                        KalemOrder = iKalemOrder
                    };

                    eslestirmeBilgileri.Add(mInfo);
                }
            }

            foreach (FaturaInsertRequest mRequest in fRequest.FaturaListesi)
            {

                for (int i = 0; i < mRequest.Kalemler.Count; i++)
                {
                    // kalem_order is compared with the zero-based list index. For example, a row
                    // with fatura_no "A1", kalem_order 2 and kalem_id 57 sets fatura_kalem_id 57
                    // on the third item of invoice A1. Items with no matching row keep their id.
                    FaturaKalemIdEslestirmeInfo mEslestirmeBilgi = eslestirmeBilgileri.Where(ex => ex.FaturaNo == mRequest.FaturaBilgi.fatura_no && ex.KalemOrder == i).FirstOrDefault();

                    if (mEslestirmeBilgi != null)
                    {
                        mRequest.Kalemler[i].KalemBilgi.fatura_kalem_id = mEslestirmeBilgi.KalemId;
                    }
                }
            }
        }

        /// <summary>
        /// Single-invoice form; rows are not filtered by invoice, so every non-zero id_tipi row
        /// becomes a candidate mapping.
        /// </summary>
        public static void FaturaKalemIdAyarla(FaturaInsertRequest mRequest, ResultBag rBag)
        {
            List<FaturaKalemIdEslestirmeInfo> eslestirmeBilgileri = new List<FaturaKalemIdEslestirmeInfo>();

            // Unlike the batch overload, this loop does no null checks on rBag or its table.
            foreach (DataRow drow in rBag.FirstTable.Rows)
            {
                string requestKalemId = drow["kalem_id"].ToString();
                string kalemOrder = drow["kalem_order"].ToString();
                string faturaNo = drow["fatura_no"].ToString();

                int iRequestKalemId = 0;
                Int32.TryParse(requestKalemId, out iRequestKalemId);

                int iKalemOrder = 0;
                Int32.TryParse(kalemOrder, out iKalemOrder);


              
                // With several id_tipi 0 rows, the last one processed sets fatura_id.
                if (drow.Field<int>("id_tipi") == 0)
                {
                    if (mRequest.FaturaBilgi != null)
                    {
                        mRequest.FaturaBilgi.fatura_id = iRequestKalemId;
                    }

                    continue;
                }


            
                FaturaKalemIdEslestirmeInfo mInfo = new FaturaKalemIdEslestirmeInfo() {
                    FaturaNo = faturaNo,
                    KalemId = iRequestKalemId,
                    KalemOrder = iKalemOrder
                };

                eslestirmeBilgileri.Add(mInfo);
            }

            for (int i = 0; i < mRequest.Kalemler.Count; i++)
            {
                // Here kalem_order is matched against the item's current fatura_kalem_id, not its
                // index. On entry each item must hold its order number in that field, and it is
                // then replaced with the database id. For example, an item holding 1 with a row
                // where kalem_order is 1 and kalem_id is 88 ends up holding 88.
                FaturaKalemIdEslestirmeInfo mEslestirmeBilgi = eslestirmeBilgileri.Where(ex => ex.FaturaNo == mRequest.FaturaBilgi.fatura_no && ex.KalemOrder == mRequest.Kalemler[i].KalemBilgi.fatura_kalem_id).FirstOrDefault();

                if (mEslestirmeBilgi != null)
                {
                    mRequest.Kalemler[i].KalemBilgi.fatura_kalem_id = mEslestirmeBilgi.KalemId;
                }
            }
        }
    }
}
