/*
 * Asks the database which of the QR code entries in a request do not fit the given sale and
 * CariId, and returns them in UygunOlmayanQrList. The entries are split into four parallel string
 * arrays, one per field, and passed together with the sale id and CariId to
 * fun_qr_code_satis_uygun_olmayan_kontrol. Rows from the first result table are mapped back to
 * ralsarel_tbl_qr_kod objects.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisQrKodControlTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SatisQrKodControlRequest Request = RequestMessage as SatisQrKodControlRequest;
            SatisQrKodControlResponse Response = new SatisQrKodControlResponse();
            var Executer = Build.GetCommandExecuter(true);
            try
            {
                // All four lists are projected from the same SatisQrKodList in the same order, so
                // position i in each array describes the same entry; filtering or reordering one
                // list alone would break that pairing.
                var SatisQrKodGtinList = Request.SatisQrKodList.Select(ex => ex.global_ticaret_numarasi).ToList();
                // The miad value is sent as yyyy-MM-dd text with its time part dropped, because
                // the list goes to the database as a string array.
                var SatisQrKodMiadList = Request.SatisQrKodList.Select(ex => ex.miad.ToString("yyyy-MM-dd")).ToList();
                var SatisQrKodPartiNoList = Request.SatisQrKodList.Select(ex => ex.parti_numarasi).ToList();
                var SatisQrKodSeriNoList = Request.SatisQrKodList.Select(ex => ex.seri_numarasi).ToList();


                var DpBag = new ParameterBag();
                DpBag.AddNewParameterSpecialType("_global_ticaret_numarasi_list", SatisQrKodGtinList, SpecialTypes.StringArray);
                DpBag.AddNewParameterSpecialType("_miad_list", SatisQrKodMiadList, SpecialTypes.StringArray);
                DpBag.AddNewParameterSpecialType("_parti_numarasi_list", SatisQrKodPartiNoList, SpecialTypes.StringArray);
                DpBag.AddNewParameterSpecialType("_seri_numarasi_list", SatisQrKodSeriNoList, SpecialTypes.StringArray);
                DpBag.AddNewParameter("_satis_fatura_id", Request.SatisId);
                DpBag.AddNewParameter("_cari_id", Request.CariId);


                var ResultBag = Executer.ExecuteSpReader("fun_qr_code_satis_uygun_olmayan_kontrol", DpBag);
                Response.IsTransactionSuccess = true;
                // The list starts empty so the response carries an empty list, not null, when no
                // unsuitable codes come back.
                List<ralsarel_tbl_qr_kod> UygunOlmayanQrList = new List<ralsarel_tbl_qr_kod>();
                if (ResultBag.HasValue)
                {
                    UygunOlmayanQrList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(ResultBag.FirstTable);
                }
                Response.UygunOlmayanQrList = UygunOlmayanQrList;
                return Response;
            }
            catch (Exception iEx)
            {
                // On failure the exception message is copied to ErrorMessageText and the exception
                // is logged; UygunOlmayanQrList is not set in this path.
                Response.IsTransactionSuccess = false;
                Response.ErrorMessageText = iEx.Message;
                Logger?.Error("[SatisQrKodControlTransaction] Uygun olmayan karekodlar sorgulanırken bir hata ile karşılaşıldı:",iEx);
            }
            
            return Response;
        }
    }
}
