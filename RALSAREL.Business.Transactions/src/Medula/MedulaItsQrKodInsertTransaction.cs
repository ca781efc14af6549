/*
 * Records the QR codes read for a prescription in a single database call. Each raw code in
 * request.MedulaQrList is parsed by QRObjectCreateHelper.CodeToQRObject into a
 * ralsarel_tbl_qr_kod. Its trade number, expiry, serial and batch are spread over four parallel
 * string lists. Those lists are passed, together with the prescription number, to
 * fun_medula_its_sonlandirma_qr_insert.
 */
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaItsQrKodInsertTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaQRITSInsertRequest request = RequestMessage as RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaQRITSInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();
            try
            {
                List<string> GTINList = new List<string>();
                List<string> MiadList = new List<string>();
                List<string> SeriList = new List<string>();
                List<string> PartiList = new List<string>();

                // Codes that do not parse are skipped without notice, so fewer codes can be stored
                // than were sent.
                foreach (var item in request.MedulaQrList)
                {
                    ralsarel_tbl_qr_kod qr_objesi = QRObjectCreateHelper.CodeToQRObject(item);
                    if (qr_objesi != null)
                    {
                        // The four lists are filled together for every parsed code, which keeps
                        // them aligned: index i in each list belongs to the same code.
                        GTINList.Add(qr_objesi.global_ticaret_numarasi);
                        // The expiry is sent as day/month/year text with a two-digit day and month
                        // and a four-digit year; the invariant culture keeps the separator and
                        // digits fixed whatever the server culture is.
                        MiadList.Add(qr_objesi.miad.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                        SeriList.Add(qr_objesi.seri_numarasi);
                        PartiList.Add(qr_objesi.parti_numarasi);
                    }
                   
                }


                // With no parsable code no database call is made, yet the transaction still
                // reports success.
                if (GTINList.Count > 0)
                {
                    var db = Data.DependencyController.Build.GetCommandExecuter(true);
                    ParameterBag parameterBag = new ParameterBag();
                    parameterBag.AddNewParameterSpecialType("_global_ticaret_numarasi_list", GTINList, SpecialTypes.StringList);
                    parameterBag.AddNewParameterSpecialType("_miad_list", MiadList, SpecialTypes.StringList);
                    parameterBag.AddNewParameterSpecialType("_parti_numarasi_list", PartiList, SpecialTypes.StringList);
                    parameterBag.AddNewParameterSpecialType("_seri_numarasi_list", SeriList, SpecialTypes.StringList);
                    parameterBag.AddNewParameter("_recete_no", request.ReceteNumarasi,false);

                    // The lists go as string-list parameters, so every code is written by this one
                    // call.
                    db.ExecuteSpNonReader("fun_medula_its_sonlandirma_qr_insert", parameterBag);
                }

                response.IsTransactionSuccess = true;
            }
            catch
            {
                // A parse or database exception, or a null request, gives IsTransactionSuccess
                // false; nothing tells which code failed.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
