/*
 * Reads all sub-count rows with one database function call and maps them into the response list.
 * The request message is not read.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DependencyController;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Sayim
{
    /// <summary>
    /// Lists every sub-count without any filter.
    /// </summary>
    public class AltSayimSelectAllTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The request parameter is never used, so a null or any other request gives the same
        /// result.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            AltSayimSelectAllResponse response = new AltSayimSelectAllResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var resultExecuter = commandExecuter.ExecuteSpReader("fun_sayim_alt_sayim_select_all");
                // Success does not depend on rows being returned; with no rows, AltSayimListe
                // keeps its default value.
                response.IsTransactionSuccess = true;
                if (resultExecuter.HasValue)
                {
                    List<ralsarel_tbl_sayim_alt_sayim> view = MappingHelper.MapMultipleObject<ralsarel_tbl_sayim_alt_sayim>(resultExecuter.FirstTable);
                    response.AltSayimListe = view;
                }
            }
            catch
            { }
            // An exception before success is set leaves IsTransactionSuccess false. A mapping
            // exception after it leaves success true with AltSayimListe unset, because the empty
            // catch returns the response as it was.
            return response;
        }
    }
}
