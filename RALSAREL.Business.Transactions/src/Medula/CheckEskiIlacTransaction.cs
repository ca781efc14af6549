/*
 * Asks the database function fun_medula_eski_ilac_check for one boolean per prescription number in
 * the request and returns them in order as SonucList. The number list goes in as a single array
 * parameter of the special type medula_recete_no_list. Any exception, including a request that is
 * not a MedulaEskiIlacRequest and so casts to null, ends in the catch and yields a response with
 * IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Medula
{
    public class CheckEskiIlacTransaction : BaseBusinessTransaction
    {
        #region Properties

        private const string CS_PARAMETER_RECETE_NO = "_recete_no_list";
        #endregion

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            MedulaEskiIlacRequest request = RequestMessage as MedulaEskiIlacRequest;
            MedulaEskiIlacResponse response = new MedulaEskiIlacResponse();

          
            // Collects the first-column flags row by row so they keep the order the function
            // returns them in.
            List<bool> sonucList = new List<bool>();

            try
            {
                Data.DBExecuter.Interfaces.ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
                ParameterBag _parameterBag = new ParameterBag();

                // The list is converted to an array so the whole set binds as one typed database
                // parameter.
                _parameterBag.AddNewParameterSpecialType(CS_PARAMETER_RECETE_NO, request.ReceteNoList.ToArray(), Data.DBExecuter.DBHelpers.SpecialTypes.medula_recete_no_list);

             
                Data.DBExecuter.DBBases.ResultBag dboResponse = commandExecuter.ExecuteSpReader("fun_medula_eski_ilac_check", _parameterBag);

                // With no result or zero rows, SonucList is left unassigned while the call still
                // counts as a success.
                if (dboResponse.HasValue && dboResponse.FirstTable != null && dboResponse.FirstTable.Rows.Count > 0)
                {
                    for (int i = 0; i < dboResponse.FirstTable.Rows.Count; i++)
                    {
                        // A cell that is a database null or not a boolean makes this cast throw,
                        // so the whole call ends as a failure.
                        sonucList.Add((bool)dboResponse.FirstTable.Rows[i][0]);
                    }

                    // Rows were found here, so the list is non-empty and an array is always
                    // assigned.
                    response.SonucList = sonucList != null && sonucList.Count > 0 ? sonucList.ToArray() : null;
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
