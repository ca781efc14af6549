/*
 * Sends the request's ReceteNoList and ReceteTutarList, together with the calling user's id, to
 * the database function fun_cari_hasta_toplu_aktarim_borc_ayarla in a single call. The returned
 * data is not read; the response only reports whether the call completed without throwing.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class MedulaTopluAktarimBorcDuzenleTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// FunctionType and OperationType override base members and classify this transaction as
        /// BILLING and INSERT.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.BILLING;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.INSERT;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The as-cast gives null for any other request type; the null access on the next
            // parameter line then throws, and the catch reports failure.
            RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaTopluAktarimBorcDuzenleRequest PageRequestMessage = RequestMessage as RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaTopluAktarimBorcDuzenleRequest;
            RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaTopluAktarimBorcDuzenleResponse Response = new RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaTopluAktarimBorcDuzenleResponse();

            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag Bag = new ParameterBag();
                Bag.AddNewParameter("_recete_no_list", PageRequestMessage.ReceteNoList);
                Bag.AddNewParameter("_borc_tutar", PageRequestMessage.ReceteTutarList);
                Bag.AddNewParameter("_user_id", RequestMessage.RequestUser.UserId);
                // Result is never inspected, so success depends only on the call not throwing.
                var Result = executer.ExecuteSpReader("fun_cari_hasta_toplu_aktarim_borc_ayarla", Bag);

                Response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The exception is logged before the response is marked as failed.
                SystemHelpers.SaveExceptionLog(ex);
                Response.IsTransactionSuccess = false;
            }

            return Response;
        }
    }
}
