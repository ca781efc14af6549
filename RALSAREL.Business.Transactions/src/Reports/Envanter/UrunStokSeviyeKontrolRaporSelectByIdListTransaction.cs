/*
 * Fetches stock level rows for a list of product ids within a start and end date from
 * fun_rpt_urun_stok_seviye_getir and returns them as ralsarel_view_rpt_urun_stok_seviye items in
 * an UrunStokSeviyeRaporResponse. The three request values are bound, the function is read, and
 * its first table is mapped when present.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Raporlar.Envanter;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;


namespace RALSAREL.Business.Transactions.Reports.Envanter
{
    /// <summary>
    /// Returns stock level rows for the given products between the start and end dates.
    /// </summary>
    public class UrunStokSeviyeKontrolRaporSelectByIdListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            // A request of another type gives null here, and the first property read below throws
            // into the catch, so the caller gets IsTransactionSuccess false rather than an
            // exception.
            var requestMessage = RequestMessage as UrunStokSeviyeRaporRequest;
            var response = new UrunStokSeviyeRaporResponse();

            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // The parameter names must match those of fun_rpt_urun_stok_seviye_getir; the
                // dates and id list are passed unchanged.
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_baslangic_tarihi", requestMessage.BaslangicTarihi);
                parameters.AddNewParameter("_bitis_tarihi", requestMessage.BitisTarihi);
                parameters.AddNewParameter("_urun_id_list", requestMessage.UrunIdList);


                var result = commandExecuter.ExecuteSpReader("fun_rpt_urun_stok_seviye_getir", parameters);

                // This empty list is what the response carries when the reader returns no value.
                List<ralsarel_view_rpt_urun_stok_seviye> list = new List<ralsarel_view_rpt_urun_stok_seviye>();
                if (result.HasValue)
                {
                    // ToList keeps the response type a List whatever collection the mapper hands
                    // back.
                    list = MappingHelper.MapMultipleObject<ralsarel_view_rpt_urun_stok_seviye>(result.FirstTable).ToList();
                }
                response.UrunStokSeviyeList = list;

                response.IsTransactionSuccess = true;
                // Success means the call completed; an empty list is still a success.
                return response;
            }
            catch (Exception)
            { response.IsTransactionSuccess = false; }
            // Only the exception path gets here, with UrunStokSeviyeList unset because the
            // assignment follows the calls that can throw.
            return response;
        }

    }
}
