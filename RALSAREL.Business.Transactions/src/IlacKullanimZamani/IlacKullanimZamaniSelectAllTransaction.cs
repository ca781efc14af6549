/*
 * Reads all ilac kullanim zamani rows through fun_ilac_kullanim_zamani_selectall and maps them
 * into IlacKullanimZamaniListesi. When the call returns no value, the list is set to an empty list
 * instead of null and the transaction still succeeds, so callers can iterate it directly. On an
 * exception the list is left unassigned, the response carries the error message, and the error is
 * logged.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.IlacKullanimZamani;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.IlacKullanimZamani
{
    /// <summary>
    /// ilaç kullanım zamanı transaction
    /// </summary>
    public class IlacKullanimZamaniSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            new ObjectSelectAllRequest();
            var response = new IlacKullanimZamaniSelectAllObjectResponse();

            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // The parameter bag stays empty, so the select-all function is called without
                // arguments.
                var parameters = new ParameterBag();

                var result = executer.ExecuteSpReader("fun_ilac_kullanim_zamani_selectall", parameters);
                if (result.HasValue)
                {
                    // Each row of the first result table is mapped to a
                    // ralsarel_tbl_ilac_kullanim_zamani, and ToList turns the result into the list
                    // the response expects.
                    response.IlacKullanimZamaniListesi = MappingHelper.MapMultipleObjectToCollection<ralsarel_tbl_ilac_kullanim_zamani>(result.FirstTable).ToList();
                }
                else
                {
                    // Having no data is treated as a valid empty result, not a failure.
                    response.IlacKullanimZamaniListesi = new List<ralsarel_tbl_ilac_kullanim_zamani>();
                }

                // Success covers both the filled and the empty list.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
                Logger.Error("[IlacKullanimZamaniSelectAllTransaction] ilaç kullanım zamanları sorgulanırken bir hata ile karşılaşıldı.", ex);
            }
            return response;
        }
    }
}
