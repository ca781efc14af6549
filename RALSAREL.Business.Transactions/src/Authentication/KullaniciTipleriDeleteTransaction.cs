/*
 * Deletes one user-type row by calling fun_kullanici_tipleri_delete with a single "_id" parameter.
 * ExecuteTransaction takes the key from the request's DeleteItem when it is set, and from its
 * numeric id otherwise. It reports failure when neither is given. Any exception, including one
 * from a null or wrongly typed request, is swallowed and becomes IsTransactionSuccess = false.
 */
using System.Data.SqlClient;
using System.Reflection;

using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Authentication;
using RALSAREL.Business.Transactions.BaseClasses.Objects;

namespace RALSAREL.Business.Transactions.Authentication
{
    public class KullaniciTipleriDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Name of the key property read by reflection; its Name also builds the "_id" parameter,
        /// so it must match both the entity property and the database function's argument.
        /// </summary>
        private const string IdentifyColumnField = "id";

        public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
        {
            get { return RALSAREL.Common.Objects.Enums.AuthenticationFunctionType.UserGrupDefinition; }
        }

        public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
        {
            get { return RALSAREL.Common.Objects.Enums.AuthenticationOperationType.Delete; }
        }

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest req = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse res = new ObjectDeleteResponse();
            ralsarel_tbl_kullanici_tipleri deleteItem;
            string identifyVal = string.Empty;
            PropertyInfo identifyColumnProp = null;
            ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // DeleteItem takes priority over id; its id value is read through reflection and
                // stays an empty string when that value is null.
                if (req.DeleteItem != null)
                {
                    deleteItem = req.DeleteItem as ralsarel_tbl_kullanici_tipleri;
                    identifyColumnProp = deleteItem.GetType().GetProperty(IdentifyColumnField);
                    if (identifyColumnProp.GetValue(deleteItem) != null)
                    {
                        identifyVal = identifyColumnProp.GetValue(deleteItem).ToString();
                    }
                }
                else if (req.id != 0)
                {
                    deleteItem = new ralsarel_tbl_kullanici_tipleri();
                    identifyColumnProp = deleteItem.GetType().GetProperty(IdentifyColumnField);
                    identifyVal = req.id.ToString();
                }
                else
                {
                    // Neither an item nor a non-zero id was sent, so the database is never called.
                    res.IsTransactionSuccess = false;
                    return res;
                }

                ParameterBag paramBag = new ParameterBag();
                paramBag.AddNewParameter("_" + identifyColumnProp.Name, identifyVal);

                // The returned result is not inspected: success here means only that the call did
                // not throw.
                executer.ExecuteSpReader("fun_kullanici_tipleri_delete", paramBag);

                res.IsTransactionSuccess = true;
            }
            catch
            {
                res.IsTransactionSuccess = false;
            }

            return res;
        }
    }
}
