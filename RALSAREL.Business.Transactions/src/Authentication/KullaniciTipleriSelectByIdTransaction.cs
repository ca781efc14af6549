/*
 * Fetches one user-type row by id through fun_kullanici_tipleri_selectbyid and maps its first row
 * into the response. YetkilendirmeFonksiyonUpdateTransaction calls it to get a group's name for
 * its log entry.
 */
using System.Data.SqlClient;
using System.Reflection;

using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Objects.Authentication;
using RALSAREL.Business.Transactions.BaseClasses.Objects;

namespace RALSAREL.Business.Transactions.Authentication
{
    /// <summary>
    /// ralsarel_tbl_kullanici_tipleri tablosundan id ile kaydı dönmek için gerekli Transaction yapısıdır.
    /// </summary>
    public class KullaniciTipleriSelectByIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Key property looked up by reflection; its Name becomes the "_id" parameter.
        /// </summary>
        private const string IdentifyColumnField = "id";

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest req = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse res = new ObjectSelectByIdResponse();
            ralsarel_tbl_kullanici_tipleri querySelectItem = new ralsarel_tbl_kullanici_tipleri();
            ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter(true);
            string identifyVal = string.Empty;

            try
            {
                PropertyInfo identifyColumnProp = querySelectItem.GetType().GetProperty(IdentifyColumnField);
                // The id always comes from the request, so a null or non-ObjectSelectByIdRequest
                // message throws here and is reported as a failure.
                identifyVal = req.id.ToString();
                ParameterBag paramBag = new ParameterBag();
                paramBag.AddNewParameter("_" + identifyColumnProp.Name, identifyVal);
                
                ResultBag results = executer.ExecuteSpReader("fun_kullanici_tipleri_selectbyid", paramBag);
                // An empty entity is set first. When the call returns nothing, the caller still
                // gets a non-null SelectedByIdItem, and IsTransactionSuccess is not set to true.
                res.SelectedByIdItem = querySelectItem;

                if (results.HasValue)
                {
                    // Rows[0] needs the first table to hold at least one row; with none, the
                    // indexer throws and the catch marks the transaction failed.
                    res.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_kullanici_tipleri>(results.FirstTable.Rows[0]);
                    res.IsTransactionSuccess = true;
                }
            }
            catch
            {
                res.IsTransactionSuccess = false;
            }

            return res;
        }
    }
}
