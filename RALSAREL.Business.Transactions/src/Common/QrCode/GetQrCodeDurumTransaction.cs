/*
 * Checks a caller's list of QR codes against the database. Four parallel lists go to
 * fun_qr_code_durum_select: trade number, expiry as text, lot and serial. The returned rows become
 * QRKodListe. SistemdeBulunmayanQrKodlar is then built from two sources: returned rows whose
 * stokta_mi is false, and every requested code that no returned row matched on trade number, lot
 * and serial. That second list is built only when at least one row came back. Any exception sets
 * IsTransactionSuccess to false, even one thrown after the query had already marked success.
 */
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
        public class GetQrCodeDurumTransaction : BaseBusinessTransaction
        {
                /// <summary>
                /// These are the argument names for the four list parameters, one per column sent
                /// to fun_qr_code_durum_select.
                /// </summary>
                private const string CS_global_ticaret_numarasi_list = "_global_ticaret_numarasi_list";
                private const string CS_miad_list = "_miad_list";
                private const string CS_parti_numarasi_list = "_parti_numarasi_list";
                private const string CS_seri_numarasi_list = "_seri_numarasi_list";

                public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
                {
                        var qrCodesRequest = RequestMessage as GetQrCodeDurumRequest;
                        var qrCodesResponse = new GetQrCodeDurumResponse();

                        var command = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                        try
                        {
                                // All four lists are projected from QRKodListe in the same order,
                                // so index i in each list describes the same code. A null
                                // QRKodListe throws here and ends in the catch.
                                List<string> globalTicaretNo = qrCodesRequest.QRKodListe.Select(ex => ex.global_ticaret_numarasi).ToList();
                                // Expiry dates are sent as text made of a four-digit year, a
                                // two-digit month and a two-digit day joined by hyphens, not as
                                // date values.
                                List<string> miad = qrCodesRequest.QRKodListe.Select(ex => ex.miad.ToString("yyyy-MM-dd")).ToList();
                                List<string> partiNo = qrCodesRequest.QRKodListe.Select(ex => ex.parti_numarasi).ToList();
                                List<string> seriNo = qrCodesRequest.QRKodListe.Select(ex => ex.seri_numarasi).ToList();
                                ParameterBag parameters = new ParameterBag();
                                parameters.AddNewParameterSpecialType(CS_global_ticaret_numarasi_list, globalTicaretNo, SpecialTypes.None);
                                parameters.AddNewParameterSpecialType(CS_miad_list, miad, SpecialTypes.None);
                                parameters.AddNewParameterSpecialType(CS_parti_numarasi_list, partiNo, SpecialTypes.None);
                                parameters.AddNewParameterSpecialType(CS_seri_numarasi_list, seriNo, SpecialTypes.None);

                                var result = command.ExecuteSpReader("fun_qr_code_durum_select", parameters);
                                if (result.HasValue)
                                {
                                        qrCodesResponse.QRKodListe = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(result.FirstTable).ToList();
                                        qrCodesResponse.IsTransactionSuccess = true;
                                }
                                else
                                {
                                        qrCodesResponse.IsTransactionSuccess = false;
                                }

                                //Sistemde bulunmayan QR Kodlar
                                if (qrCodesResponse.QRKodListe != null && qrCodesResponse.QRKodListe.Count > 0)
                                {
                                        // The matching loop removes entries from this copy and
                                        // never calls Remove on qrCodesRequest.QRKodListe. The
                                        // copy ends up holding only the requested codes that found
                                        // no returned row.
                                        var qrCodeCloneList = GenericFunctions.DeepCopy(qrCodesRequest.QRKodListe);
                                        foreach (var mevcutQrKod in qrCodesResponse.QRKodListe)
                                        {
                                                // Matching ignores miad: a request entry counts as
                                                // found when its trade number, lot and serial all
                                                // equal those of a returned row. Only the first such
                                                // entry is removed per row, so two identical request
                                                // entries need two returned rows before both drop
                                                // out.
                                                var qrCode = qrCodeCloneList
                                                        .Where(ex => ex.global_ticaret_numarasi == mevcutQrKod.global_ticaret_numarasi
                                                        && ex.parti_numarasi == mevcutQrKod.parti_numarasi
                                                        && ex.seri_numarasi == mevcutQrKod.seri_numarasi).FirstOrDefault();
                                                if (qrCode != null)
                                                {
                                                        qrCodeCloneList.Remove(qrCode);
                                                }
                                        }
                                        // Worked example: the request holds A, B and C, and the
                                        // query returns A with stokta_mi true and B with stokta_mi
                                        // false. The copy ends as [C], so the result is [B, C]:
                                        // first the known codes not in stock, then the codes not
                                        // returned at all.
                                        qrCodesResponse.SistemdeBulunmayanQrKodlar = qrCodesResponse.QRKodListe.Where(x => x.stokta_mi == false).ToList();
                                        qrCodesResponse.SistemdeBulunmayanQrKodlar.AddRange(qrCodeCloneList);
                                }
                        }
                        catch
                        {
                                qrCodesResponse.IsTransactionSuccess = false;
                        }
                        return qrCodesResponse;
                }
        }
}
