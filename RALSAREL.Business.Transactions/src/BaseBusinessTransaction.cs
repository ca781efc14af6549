/*
 * Provides the base for business transactions, with static pre- and post-steps around each
 * subclass's ExecuteTransaction. ExecutePreOperations stamps the request header from session data
 * and optionally logs the request. It then checks permissions against
 * UserAuthentication.PageFunctionList, and only after that runs the subclass's pre-hook.
 * ExecutePostOperations runs at most once per instance: it builds log entries, writes them through
 * a stored procedure, runs the subclass's post-hook and optionally logs the response. Subclasses
 * report progress and completion through events. A static result bag is shared by every instance
 * and is cleared by Dispose.
 */
using RALSAREL.Business.Transactions.BaseClasses.Objects;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Authentication;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Session;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions
{
    public abstract class BaseBusinessTransaction : IDisposable
    {
        /// <summary>
        /// Because this field is static, one bag is shared by every instance.
        /// </summary>
        protected static Data.DBExecuter.DBBases.ResultBag TransactionResultBag;

        public RalsarelLogger Logger { get; set; }

        public bool AllowTransactionLog;
        public string LogMessage = "";

        /// <summary>
        /// SaveLogMessage writes these entries during ExecutePostOperations. GenerateLogObject runs
        /// right before that, so an override can fill the list there. If the list is left null,
        /// nothing is written.
        /// </summary>
        protected List<ralsarel_tbl_user_log> TransactionLogs;

        /// <summary>
        /// Set by the first ExecutePostOperations, so a transaction that runs its own post-operations
        /// is not logged again by the caller that runs it.
        /// </summary>
        private bool postOperationsDone;

        #region EventHandlers

        /// <summary>
        /// Both delegates have the same signature. TransactionCompleted is raised through
        /// OnOnTransactionCompleted.
        /// </summary>
        public delegate void TransactionCompleted(object sender, TransactionCompletedEventArgs e);
        public delegate void TransactionNotAuthenticated(object sender, TransactionCompletedEventArgs e);

        public event TransactionCompleted OnTransactionCompleted;
        /// <summary>
        /// FireEvent raises this event with progress reports.
        /// </summary>
        public event System.EventHandler<PartialResultEventArgs> PartialResultEventHandler;
        public event TransactionNotAuthenticated OnTransactionNotAuthenticated;

        #endregion EventHandlers

        #region TransactionExecutionMethods

        /// <summary>
        /// Stamps the header, optionally logs the request, checks permission, and only then runs
        /// the subclass's pre-operations. ForceExecute skips the permission check. Otherwise access
        /// is refused only when both the direct check and the inherited check fail. On refusal the
        /// subclass hook is not called, and the caller gets TransactionAvailable false with
        /// AuthenticationError.
        /// </summary>
        public static OnPreTransactionResponse ExecutePreOperations(BaseBusinessRequest transactionRequest, BaseBusinessTransaction baseTransaction)
        {
            transactionRequest.Header = GetRequestHeader();

            var response = new OnPreTransactionResponse { TransactionAvailable = true };

            if (RalsarelStatic.LogTransaction)
                SystemHelpers.SaveTransactionLog(baseTransaction.GetType().ToString(), transactionRequest);

            // The order of these checks matters. CheckInheritedAuthentication reads
            // PageFunctionList without a null check, and it is reached only after
            // CheckAuthentication returns false, which happens only when that list is non-null.
            if (!transactionRequest.ForceExecute && !baseTransaction.CheckAuthentication() && !baseTransaction.CheckInheritedAuthentication())
            {
                // A false from CheckAuthentication means OperationType was Add, Update or Delete,
                // so GetOperationName yields a non-empty name here. GetAuthenticationName can
                // still throw if FunctionType has no key in its table.
                response.ErrorMessage = @"Bu işlem için yetkiniz bulunmamaktadır." + Environment.NewLine + "Yetki :" + baseTransaction.GetAuthenticationName() + " - " + baseTransaction.GetOperationName();
                response.TransactionAvailable = false;
                response.UnavailableTransactionType = UnavailableType.AuthenticationError;
                return response;
            }

            // The subclass's response replaces the default one, so the hook's TransactionAvailable
            // is what the caller sees.
            response = baseTransaction.ExecutePreTransactionOperations(transactionRequest);

            return response;
        }

        /// <summary>
        /// Runs in this order: build the log entries, write them, run the subclass's
        /// post-operations, then log the response if enabled. The caller always gets a fresh, empty
        /// OnPostTransactionResponse.
        /// </summary>
        public static OnPostTransactionResponse ExecutePostOperations(BaseBusinessRequest baseRequest, BaseBusinessTransaction baseTransaction, BaseBusinessResponse baseResponse)
        {
            var response = new OnPostTransactionResponse();
            if (baseTransaction.postOperationsDone)
                return response;
            // The flag is set before any step runs, so a repeated call on this instance returns at
            // once, even if a later step throws.
            baseTransaction.postOperationsDone = true;
            baseTransaction.GenerateLogObject();
            baseTransaction.SaveLogMessage();
            baseTransaction.ExecutePostTransactionOperations(baseRequest, baseResponse);

            if (RalsarelStatic.LogTransaction)
                SystemHelpers.SaveTransactionResponseLog(baseTransaction.GetType().ToString(), baseResponse);

            return response;
        }

        #endregion TransactionExecutionMethods

        /// <summary>
        /// The request defaults to null, so an override can be called with no request at all.
        /// </summary>
        public abstract BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null);

        #region TransactionVirtualSubMethods

        /// <summary>
        /// This default hook lets the transaction proceed. An override's response is handed back to
        /// the caller unchanged by ExecutePreOperations.
        /// </summary>
        protected virtual OnPreTransactionResponse ExecutePreTransactionOperations(BaseBusinessRequest requestMessage = null)
        {
            return new OnPreTransactionResponse()
            {
                TransactionAvailable = true
            };
        }

        protected virtual void ExecutePostTransactionOperations(BaseBusinessRequest requestMessage, BaseBusinessResponse responseMessage)
        {
        }

        /// <summary>
        /// Does nothing when there are no subscribers, because the invoke is null-conditional.
        /// </summary>
        protected virtual void OnOnTransactionCompleted(TransactionCompletedEventArgs e)
        {
            OnTransactionCompleted?.Invoke(this, e);
        }

        /// <summary>
        /// Wraps the arguments in a PartialResultEventArgs, with progressValue going to
        /// CompleteRatio. Does nothing when there are no subscribers.
        /// </summary>
        protected void FireEvent(string message = "", object obj = null, int progressValue = 0)
        {
            PartialResultEventHandler?.Invoke(this, new PartialResultEventArgs()
            {
                CompleteRatio = progressValue,
                CustomMessage = message,
                ResultObject = obj
            });
        }

        #endregion TransactionVirtualSubMethods

        #region BaseHelperMethods

        /// <summary>
        /// Empty hook that ExecutePostOperations calls just before SaveLogMessage.
        /// </summary>
        protected virtual void GenerateLogObject()
        {
        }

        /// <summary>
        /// When this or OperationType is None, CheckAuthentication passes without looking at any
        /// permissions.
        /// </summary>
        public virtual AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.None; }
        }

        public virtual AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.None; }
        }

        public bool LogRequestMessage { get; set; }

        public bool LogResponseMessage { get; set; }

        /// <summary>
        /// Grants access when no function or operation is set, when no permission list is loaded,
        /// when the user has no entry for FunctionType, or when the operation is not Add, Update or
        /// Delete. Otherwise either the operation flag or its Disable flag is enough: for Update,
        /// OpUpdate false with OpUpdateDisable true still returns true.
        /// </summary>
        public bool CheckAuthentication()
        {
            if (this.FunctionType == AuthenticationFunctionType.None || this.OperationType == AuthenticationOperationType.None)
            {
                return true;
            }

            if (UserAuthentication.PageFunctionList == null)
            {
                return true;
            }

            var selectedItem = UserAuthentication.PageFunctionList.FirstOrDefault(x => x.FunctionType == this.FunctionType);
            if (selectedItem != null)
            {
                switch (OperationType)
                {
                    case AuthenticationOperationType.Add:
                        return selectedItem.OpAdd || selectedItem.OpAddDisable;

                    case AuthenticationOperationType.Update:
                        return selectedItem.OpUpdate || selectedItem.OpUpdateDisable;

                    case AuthenticationOperationType.Delete:
                        return selectedItem.OpDelete || selectedItem.OpDeleteDisable;
                }
            }
            return true;
        }

        /// <summary>
        /// Keys that do not parse as an AuthenticationFunctionType name are skipped. Among the keys
        /// that match, the first in the table's key order is used.
        /// </summary>
        public string GetAuthenticationName()
        {
            // A name added for an area shares the area's value, so ToString may give either name: the key is the
            // area's name of that value. The indexer throws if FunctionType has no key in this table, and that includes None.
            var key = Tipler.YetkilendirmeSayfaTipleri.Keys.FirstOrDefault(x => Enum.TryParse(x, out AuthenticationFunctionType type) && type == this.FunctionType);
            return Tipler.YetkilendirmeSayfaTipleri[key ?? this.FunctionType.ToString()];
        }

        /// <summary>
        /// Returns the display name for Add, Delete or Update, and an empty string for any other
        /// operation, including None.
        /// </summary>
        public string GetOperationName()
        {
            switch (this.OperationType)
            {
                case AuthenticationOperationType.Add:
                    return "EKLE";

                case AuthenticationOperationType.Delete:
                    return "SİL";

                case AuthenticationOperationType.Update:
                    return "GÜNCELLE";

                default:
                    return string.Empty;
            }
        }

        #endregion BaseHelperMethods

        #region Authentication

        /// <summary>
        /// When this is None, the inherited check is off and CheckInheritedAuthentication returns
        /// false.
        /// </summary>
        public AuthenticationFunctionType InheritedTransactionType { get; set; }
        /// <summary>
        /// This list stays null until AddOperationType first runs.
        /// </summary>
        List<AuthenticationOperationType> InheritedOperationType { get; set; }

        /// <summary>
        /// The first call creates the list even with no arguments, and items are appended with
        /// duplicates kept. A call with no arguments leaves the list empty, and then
        /// CheckInheritedAuthentication accepts any matching entry whatever the operation.
        /// </summary>
        public void AddOperationType(params AuthenticationOperationType[] opTypes)
        {
            if (InheritedOperationType == null)
                InheritedOperationType = new List<AuthenticationOperationType>();

            if (opTypes != null && opTypes.Length != 0)
                foreach (var item in opTypes)
                {
                    InheritedOperationType.Add(item);
                }
        }

        /// <summary>
        /// Refuses when the user has no entry for InheritedTransactionType. If no operations are
        /// listed, having the entry is enough. Otherwise the first listed operation whose plain
        /// flag is set grants access, and the Disable flags are not checked. For example, with a
        /// list of Add then Delete, OpAdd false and OpDelete true, the loop returns true on Delete.
        /// </summary>
        public bool CheckInheritedAuthentication()
        {
            if (this.InheritedTransactionType == AuthenticationFunctionType.None)
            {
                return false;
            }
            var selectedItem = UserAuthentication.PageFunctionList.FirstOrDefault(x => x.FunctionType == this.InheritedTransactionType);
            if (selectedItem != null)
            {
                if (InheritedOperationType != null && InheritedOperationType.Count > 0)
                {
                    bool res = false;
                    foreach (var operationType in InheritedOperationType)
                    {
                        switch (operationType)
                        {
                            case AuthenticationOperationType.Add:
                                res = selectedItem.OpAdd;
                                break;

                            case AuthenticationOperationType.Update:
                                res = selectedItem.OpUpdate;
                                break;

                            case AuthenticationOperationType.Delete:
                                res = selectedItem.OpDelete;
                                break;
                        }
                        if (res)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }

            return false;
        }

        #endregion Authentication

        #region MethodCalls

        /// <summary>
        /// Writes each entry in TransactionLogs through fun_user_log_insert, using a new command
        /// executer per entry and adding the current user id and machine name. The try wraps the
        /// whole loop, so an exception on one entry skips the remaining entries and is swallowed,
        /// and ExecutePostOperations carries on.
        /// </summary>
        private void SaveLogMessage()
        {
            if (TransactionLogs == null) { return; }

            try
            {
                foreach (var item in TransactionLogs)
                {
                    var readerExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
                    var parameters = new ParameterBag();
                    parameters.AddNewParameter("_user_id", RALSAREL.Common.StaticData.User.UserId);
                    parameters.AddNewParameter("_log_date", item.log_date);
                    parameters.AddNewParameter("_operation_type", item.operation_type);
                    parameters.AddNewParameter("_target_id", item.target_id);
                    parameters.AddNewParameter("_transaction_name", item.transaction_name);
                    parameters.AddNewParameter("_aciklama", item.aciklama);
                    parameters.AddNewParameter("_log_time", item.log_time);
                    parameters.AddNewParameter("_obj_name", item.obj_name);
                    parameters.AddNewParameter("_obj_price", item.obj_price);
                    parameters.AddNewParameter("_other", item.other);
                    parameters.AddNewParameter("_pasif", item.pasif);
                    parameters.AddNewParameter("_computer_name", Environment.MachineName);
                    readerExecuter.ExecuteSpNonReader("fun_user_log_insert", parameters);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the header's user from RalsarelSession. UserType is always set to Admin, whatever
        /// the session holds.
        /// </summary>
        private static BusinessRequestHeader GetRequestHeader()
        {
            return new BusinessRequestHeader()
            {
                User = new RALSARELUser()
                {
                    Password = RalsarelSession.UserPassword,
                    Username = RalsarelSession.UserName,
                    UserType = RALSARELUserTypes.Admin,
                    UserId = RalsarelSession.UserId
                }
            };
        }

        #endregion MethodCalls

        /// <summary>
        /// Only the static result bag is touched here, so disposing one transaction clears the bag
        /// for every other instance. A second call finds it null and does nothing.
        /// </summary>
        public void Dispose()
        {
            if (TransactionResultBag != null)
            {
                TransactionResultBag.FirstTable?.Dispose();
                TransactionResultBag = null;
            }
        }
    }
}
