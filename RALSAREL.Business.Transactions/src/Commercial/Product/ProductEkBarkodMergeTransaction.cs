/*
 * Merges one product record into another by passing both ids to the stored function
 * fun_urun_birlestir through a new command executer. It reports success in an ObjectUpdateResponse
 * when that call returns without throwing. Any exception, including one raised because the request
 * is null or of another type, is reported only as a false success flag.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class ProductEkBarkodMergeTransaction : BaseBusinessTransaction
    {

        /// <summary>
        /// Pairs with OperationType below to name the product-card function and the update
        /// operation this transaction is declared under.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.ProductCard; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Update; }
        }


        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ProductEkBarkodMergeRequest ;
            var response = new ObjectUpdateResponse();
            var command = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
              
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_urun_id", request.UrunId);
                parameterBag.AddNewParameter("_eski_urun_id", request.EskiUrunId);

                // The reader's result is discarded, so reaching the next line is the only signal
                // of success.
                command.ExecuteSpReader("fun_urun_birlestir", parameterBag);
               
                response.IsTransactionSuccess = true;
                

            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
    }
