/*
 * Provides insert, select-all, select-by-id and update operations for
 * ralsarel_tbl_hasta_teshis_grup records, one transaction class per operation. Each class builds a
 * ParameterBag, calls a single database function and maps the first result table back to the
 * record type. Insert and update override FunctionType and OperationType, while the two selects do
 * not. Only insert reuses an open executer from the request. Every class catches all exceptions
 * and reports them through IsTransactionSuccess.
 */
using System;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Reflection;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.PatientCurrentGroup
{
   #region Insert Transaction

   /// <summary>
   /// The insert returns the same object it was given. When the function returns a row, the first
   /// cell of that row becomes the object's id; for example, a returned 42 gives InsertedItem.id =
   /// 42.
   /// </summary>
   public class HastaTeshisGrupInsertTransaction : BaseBusinessTransaction
   {
      /// <summary>
      /// Insert reports function type ralsarel_tbl_hasta_recete with operation Update, and the
      /// update transaction below declares the same pair.
      /// </summary>
      public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
      {
         get { return RALSAREL.Common.Objects.Enums.AuthenticationFunctionType.ralsarel_tbl_hasta_recete; }
      }
      public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
      {
         get { return RALSAREL.Common.Objects.Enums.AuthenticationOperationType.Update; }
      }

      public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
      {
         ObjectInsertRequest _request = RequestMessage as ObjectInsertRequest;
         ObjectInsertResponse _response = new ObjectInsertResponse();
         ralsarel_tbl_hasta_teshis_grup _insertItem = _request.InsertItem as ralsarel_tbl_hasta_teshis_grup;
         ICommandExecuter _executer = _request.OpenCommandExecuter != null ? _request.OpenCommandExecuter : RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
         try
         {
            ParameterBag _parameterBag = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_hasta_teshis_grup>(_insertItem);
            ResultBag resultBag = _executer.ExecuteSpReader("fun_hasta_teshis_grup_insert", _parameterBag);
            // Success and InsertedItem are set before the new id is read. If the id conversion
            // fails, the catch flips the flag to false while InsertedItem still holds the input
            // object without an id.
            _response.IsTransactionSuccess = true;
            _response.InsertedItem = _insertItem;
            if (resultBag.HasValue)
            {
               (_response.InsertedItem as ralsarel_tbl_hasta_teshis_grup).id = Convert.ToInt32(resultBag.FirstTable.Rows[0][0]);
            }
         }
         catch
         {
            _response.IsTransactionSuccess = false;
         }
         return _response;
      }

   }

   #endregion

   #region SelectAll Transaction

   public class HastaTeshisGrupSelectAllTransaction : BaseBusinessTransaction
   {

      /// <summary>
      /// No request fields are read, and the function is called without parameters.
      /// </summary>
      public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
      {
         ObjectSelectAllResponse _response = new ObjectSelectAllResponse();
         ralsarel_tbl_hasta_teshis_grup[] _selectedAllItem = null;
         ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
         try
         {
            ResultBag resultBag = _executer.ExecuteSpReader("fun_hasta_teshis_grup_selectall");
            _response.IsTransactionSuccess = true;
            // SelectedAllItem starts as null and is replaced only when rows are returned. An empty
            // table therefore gives a successful response with a null array.
            _response.SelectedAllItem = _selectedAllItem;
            if (resultBag.HasValue)
            {
               _response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_hasta_teshis_grup>(resultBag.FirstTable);
            }
         }
         catch
         {
            _response.IsTransactionSuccess = false;
         }
         return _response;
      }

   }

   #endregion

   #region Select By Transaction

   public class HastaTeshisGrupSelectByIdTransaction : BaseBusinessTransaction
   {
      /// <summary>
      /// The database parameter name comes from this property name through reflection: "id" becomes
      /// "_id".
      /// </summary>
      private const string IdentifyColumnField = "id";

      public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
      {
         ObjectSelectByIdRequest _request = RequestMessage as ObjectSelectByIdRequest;
         ObjectSelectByIdResponse _response = new ObjectSelectByIdResponse();
         ralsarel_tbl_hasta_teshis_grup _selectObject = new ralsarel_tbl_hasta_teshis_grup();
         ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
         string _entryValue = string.Empty;

         try
         {
            // If the record type had no property with this name, GetProperty would return null.
            // Reading Name would then throw, and the catch would report failure.
            PropertyInfo _property = _selectObject.GetType().GetProperty(IdentifyColumnField);
            // The id is sent in its string form, so 7 is passed as "7". The other transactions
            // pass the value unchanged.
            _entryValue = _request.id.ToString();
            ParameterBag ResultParams = new ParameterBag();
            ResultParams.AddNewParameter("_" + _property.Name, _entryValue);

            ResultBag resultBag = _executer.ExecuteSpReader("fun_hasta_teshis_grup_selectbyid", ResultParams);
            // A blank record is placed on the response before the call. When no rows come back,
            // the caller gets an empty ralsarel_tbl_hasta_teshis_grup rather than null, and
            // success is not set.
            _response.SelectedByIdItem = _selectObject;
            if (resultBag.HasValue)
            {
               _response.IsTransactionSuccess = true;
               _response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_hasta_teshis_grup>(resultBag.FirstTable.Rows[0]);
            }
         }
         catch
         {
            _response.IsTransactionSuccess = false;
         }
         return _response;
      }
   }

   #endregion

   #region Update Transaction

   public class HastaTeshisGrupUpdateTransaction : BaseBusinessTransaction
   {
      public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
      {
         get { return RALSAREL.Common.Objects.Enums.AuthenticationFunctionType.ralsarel_tbl_hasta_recete; }
      }
      public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
      {
         get { return RALSAREL.Common.Objects.Enums.AuthenticationOperationType.Update; }
      }

      public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
      {
         ObjectUpdateRequest _request = RequestMessage as ObjectUpdateRequest;
         ObjectUpdateResponse _response = new ObjectUpdateResponse();
         ralsarel_tbl_hasta_teshis_grup _updateItem = _request.UpdateItem as ralsarel_tbl_hasta_teshis_grup;
         // Update always builds its own executer and does not read OpenCommandExecuter from the
         // request.
         ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

         try
         {
            ParameterBag _parameterBag = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_hasta_teshis_grup>(_updateItem);
            // Whatever the update function returns is discarded. Finishing without an exception
            // counts as success, and the input object is echoed back as UpdatedItem.
            _executer.ExecuteSpReader("fun_hasta_teshis_grup_update", _parameterBag);
            _response.IsTransactionSuccess = true;
            _response.UpdatedItem = _updateItem;
         }
         catch
         {
            _response.IsTransactionSuccess = false;
         }
         return _response;
      }

   }

   #endregion
}
