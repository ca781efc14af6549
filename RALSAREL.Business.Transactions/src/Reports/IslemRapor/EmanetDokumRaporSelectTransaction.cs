/*
 * Builds the filter for fun_rpt_emanet_dokum_rapor_select_filter from an
 * EmanetDokumRaporSelectRequest and returns the mapped ralsarel_view_emanet_dokum_rapor rows in
 * Emanetlist. It sends two independent date ranges, one on the emanet date and one on the sale
 * date. Each range has its start passed through DateMinDateFixer and its end through
 * DateMaxDateFixer, alongside the patient, product, giver and closed-state filters.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{
    public class EmanetDokumRaporSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            EmanetDokumRaporSelectRequest RequestMsg = RequestMessage as EmanetDokumRaporSelectRequest;
            EmanetDokumRaporSelectRespose ResponseMsg = new EmanetDokumRaporSelectRespose();
            var DbExecuter = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag PBag = new ParameterBag();
                PBag.AddNewParameter("_emanet_tarih_baslangis",
                    ConvertHelper.DateMinDateFixer(RequestMsg.EmanetTarihBaslangis));
                PBag.AddNewParameter("_emanet_tarih_bitis",
                    ConvertHelper.DateMaxDateFixer(RequestMsg.EmanetTarihBitis));
                PBag.AddNewParameter("_satis_tarih_baslangis",
                    ConvertHelper.DateMinDateFixer(RequestMsg.SatisTarihBaslangis));
                PBag.AddNewParameter("_satis_tarih_bitis",
                    ConvertHelper.DateMaxDateFixer(RequestMsg.SatisTarihBitis));
                PBag.AddNewParameter("_hasta_id", RequestMsg.HastaId);
                PBag.AddNewParameter("_urun_id", RequestMsg.UrunId);
                PBag.AddNewParameter("_emaneti_veren_id", RequestMsg.EmanetiVerenId);
                PBag.AddNewParameter("_kapandi", RequestMsg.EmanetKapandi);


                var RBag = DbExecuter.ExecuteSpReader("fun_rpt_emanet_dokum_rapor_select_filter", PBag);

                // Emanetlist is assigned only when the result has a value; otherwise it keeps the
                // response's initial value while IsTransactionSuccess is still set true.
                if (RBag.HasValue)
                {
                    ResponseMsg.Emanetlist = MappingHelper.MapMultipleObject<ralsarel_view_emanet_dokum_rapor>(RBag.FirstTable);
                 }
                ResponseMsg.IsTransactionSuccess = true;

            }
            catch (Exception)
            {
                ResponseMsg.IsTransactionSuccess = false;
            }

            return ResponseMsg;
        }
    }
}
