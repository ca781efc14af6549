/*
 * Reads the serial number stored for one prescription by calling fun_recete_serino_select and
 * taking the first cell of its first table as a string. Missing rows, a wrong request type or
 * database errors all end in the catch, so callers must check IsTransactionSuccess before trusting
 * SeriNo.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Medula
{
    public class ReceteSeriNoSelectTransaction : BaseBusinessTransaction
    {
        #region Properties

        private const string CS_PARAMETER_RECETE_NO = "_recete_no";

       

        #endregion

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ReceteSeriNoSelectRequest request = RequestMessage as ReceteSeriNoSelectRequest;
            ReceteSeriNoSelectResponse response = new ReceteSeriNoSelectResponse();

            try
            {
                Data.DBExecuter.Interfaces.ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
                ParameterBag _parameterBag = new ParameterBag();

                // The prescription number is passed as a plain parameter named _recete_no.
                _parameterBag.AddNewParameter(CS_PARAMETER_RECETE_NO, request.ReceteNo, false);
                

                Data.DBExecuter.DBBases.ResultBag dboResponse = commandExecuter.ExecuteSpReader("fun_recete_serino_select", _parameterBag);

                if (dboResponse.HasValue)
                {
                    // Only the first row and column are read, and any extra rows are ignored; if a
                    // result exists but has no rows the index throws and the call fails, while a
                    // database null turns into an empty string.
                    string seriNo = dboResponse.FirstTable.Rows[0][0].ToString();
                    response.SeriNo = seriNo;
                }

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
