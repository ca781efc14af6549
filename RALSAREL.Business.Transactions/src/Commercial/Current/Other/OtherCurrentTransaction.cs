/*
 * Six transaction classes serve the other-customer account table, each turning one request into a
 * call to a named stored procedure through an ICommandExecuter built for that call. Insert and
 * update pass parameter bags built by shared helpers from the whole item. The range, by-id and
 * delete calls build their bags by hand, and delete and by-id take the parameter name from the id
 * property found by reflection. Returned rows become table objects through MappingHelper, and
 * insert reads its new id from the first returned cell. Any exception inside a try becomes
 * IsTransactionSuccess false on the response.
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

namespace RALSAREL.Business.Transactions.Commercial.Current.Other
{
   #region Insert Transaction

   /// <summary>
   /// Inserts one other-customer account and copies the id returned in the first cell back onto the
   /// item.
   /// </summary>
   public class OtherCurrentInsertTransaction : BaseBusinessTransaction
   {
      /// <summary>
      /// These two overrides report the table function and the Insert operation for this
      /// transaction; the select classes in this file override neither.
      /// </summary>
      public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
      {
         get { return RALSAREL.Common.Objects.Enums.AuthenticationFunctionType.ralsarel_tbl_cari_other; }
      }
      public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
      {
         get { return RALSAREL.Common.Objects.Enums.AuthenticationOperationType.Insert; }
      }

      public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
      {
         ObjectInsertRequest _request = RequestMessage as ObjectInsertRequest;
         ObjectInsertResponse _response = new ObjectInsertResponse();
         // The cast and the read of InsertItem happen before the try, so a null or mistyped
         // request throws out of the method instead of setting IsTransactionSuccess to false.
         ralsarel_tbl_cari_other _insertItem = _request.InsertItem as ralsarel_tbl_cari_other;
         // A new executer is built on every call; none is taken from the request in this file.
         ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
         try
         {
            // The shared helper builds the bag from the item alone, so the procedure's parameter
            // list must match what that helper produces for this type.
            ParameterBag _parameterBag = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_cari_other>(_insertItem);
            ResultBag resultBag = _executer.ExecuteSpReader("fun_cari_other_insert", _parameterBag);
            // Success and InsertedItem are set before the id is read, so if that read throws, the
            // catch turns success back to false while InsertedItem is already assigned.
            _response.IsTransactionSuccess = true;
            _response.InsertedItem = _insertItem;
            // With a result, the first column of the first row becomes the id, e.g. a cell holding
            // 42 sets id to 42; with none, the item keeps the id it came with.
            if (resultBag.HasValue)
            {
               (_response.InsertedItem as ralsarel_tbl_cari_other).id = Convert.ToInt32(resultBag.FirstTable.Rows[0][0]);
            }
         }
         catch
         {
            // Exceptions from parameter building, the procedure call or the id conversion all end
            // here without being logged.
            _response.IsTransactionSuccess = false;
         }
         return _response;
      }

   }

   #endregion

   #region SelectAll Transaction

   /// <summary>
   /// Returns all other-customer accounts; IsTransactionSuccess reports whether the listing
   /// succeeded.
   /// </summary>
   public class OtherCurrentSelectAllTransaction : BaseBusinessTransaction
   {

      public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
      {
         ObjectSelectAllResponse _response = new ObjectSelectAllResponse();
         ralsarel_tbl_cari_other[] _selectedAllItem = null;
         ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
         try
         {
            ResultBag resultBag = _executer.ExecuteSpReader("fun_cari_other_selectall");
            // SelectedAllItem starts as null, so a result without value leaves it null while
            // success still becomes true.
            _response.SelectedAllItem = _selectedAllItem;
            if (resultBag.HasValue)
            {
               _response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_other>(resultBag.FirstTable);
            }
            // Success is set only after mapping, so an exception while mapping leaves it false.
            _response.IsTransactionSuccess = true;
         }
         catch
         {
            _response.IsTransactionSuccess = false;
         }
         return _response;
      }

   }

   #endregion

   #region SelectRange Transaction

   /// <summary>
   /// Returns the rows between StartRow and EndRow as the procedure defines them; the parameter
   /// names carry no underscore prefix, unlike the other calls.
   /// </summary>
   public class OtherCurrentSelectRangeTransaction : BaseBusinessTransaction
   {

      public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
      {
         // The cast happens outside the try, but StartRow is first read inside it, so a null or
         // mistyped request fails there and ends as IsTransactionSuccess false.
         ObjectSelectRangeRequest _request = RequestMessage as ObjectSelectRangeRequest;
         ObjectSelectRangeResponse _response = new ObjectSelectRangeResponse();
         ralsarel_tbl_cari_other[] _selectedByRangeItem = null;
         ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
         try
         {
            ParameterBag ResultParams = new ParameterBag();
            ResultParams.AddNewParameter("StartRow", _request.StartRow);
            ResultParams.AddNewParameter("EndRow", _request.EndRow);
            ResultBag resultBag = _executer.ExecuteSpReader("fun_cari_other_select_range", ResultParams);
            // As in the select-all call, the range stays null when the procedure returns no value.
            _response.SelectedByRangeItem = _selectedByRangeItem;
            if (resultBag.HasValue)
            {
               _response.SelectedByRangeItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_other>(resultBag.FirstTable);
            }
            _response.IsTransactionSuccess = true;
         }
         catch
         {
            _response.IsTransactionSuccess = false;
         }
         return _response;
      }

   }

   #endregion

   #region Delete Transaction

   /// <summary>
   /// Deletes an account either from the given object's id or from the request id when no object is
   /// supplied.
   /// </summary>
   public class OtherCurrentDeleteTransaction : BaseBusinessTransaction
   {
      /// <summary>
      /// The property found by this name supplies the parameter name, so the procedure receives a
      /// parameter named "_id".
      /// </summary>
      private const string IdentifyColumnField = "id";

      public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
      {
         get { return RALSAREL.Common.Objects.Enums.AuthenticationFunctionType.ralsarel_tbl_cari_other; }
      }
      public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
      {
         get { return RALSAREL.Common.Objects.Enums.AuthenticationOperationType.Delete; }
      }

      public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
      {
         // The cast is outside the try, but DeleteItem is first read inside it, so a null or
         // mistyped request is caught and reported as failure.
         ObjectDeleteRequest _request = RequestMessage as ObjectDeleteRequest;
         ObjectDeleteResponse _response = new ObjectDeleteResponse();
         ralsarel_tbl_cari_other _deleteObject;
         string _entryValue = string.Empty;
         PropertyInfo _property = null;
         ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
         try
         {
            // A supplied DeleteItem takes precedence over request.id even if both are set.
            if (_request.DeleteItem != null)
            {
               // If DeleteItem is of another type, this cast yields null and the GetType call on
               // the next line throws into the catch.
               _deleteObject = _request.DeleteItem as ralsarel_tbl_cari_other;
               _property = _deleteObject.GetType().GetProperty(IdentifyColumnField);
               // A null id value leaves the parameter as an empty string.
               if (_property.GetValue(_deleteObject, null) != null)
               {
                  _entryValue = _property.GetValue(_deleteObject, null).ToString();
               }
            }
            else if (_request.id != 0)
            {
               // The fresh object only supplies the id property for the parameter name; none of
               // its values are read.
               _deleteObject = new ralsarel_tbl_cari_other();
               _property = _deleteObject.GetType().GetProperty(IdentifyColumnField);
               // The id goes to the procedure as text, e.g. id 15 gives "_id" = "15".
               _entryValue = _request.id.ToString();
            }
            else
            {
               _response.IsTransactionSuccess = false;
            }
            ParameterBag ResultParams = new ParameterBag();
            // When neither an item nor a non-zero id is given, _property is still null, so this
            // line throws and the catch reports failure.
            ResultParams.AddNewParameter("_" + _property.Name, _entryValue);
            // The procedure's result is discarded, so success on the next line means only that no
            // exception was thrown.
            _executer.ExecuteSpReader("fun_cari_other_delete", ResultParams);
            _response.IsTransactionSuccess = true;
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

   /// <summary>
   /// Looks up one account by id. Unlike the group lookup, success is true even when no row matches
   /// and the empty object is returned.
   /// </summary>
   public class OtherCurrentSelectByIdTransaction : BaseBusinessTransaction
   {
      /// <summary>
      /// As in the delete call, this name yields the "_id" parameter.
      /// </summary>
      private const string IdentifyColumnField = "id";

      public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
      {
         ObjectSelectByIdRequest _request = RequestMessage as ObjectSelectByIdRequest;
         ObjectSelectByIdResponse _response = new ObjectSelectByIdResponse();
         // The empty object serves both for the property lookup and as the returned item when
         // nothing comes back.
         ralsarel_tbl_cari_other _selectObject = new ralsarel_tbl_cari_other();
         ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
         string _entryValue = string.Empty;
         try
         {
            PropertyInfo _property = _selectObject.GetType().GetProperty(IdentifyColumnField);
            // A request of another type gives a null _request here, inside the try, so it reaches
            // the logging catch.
            _entryValue = _request.id.ToString();
            ParameterBag ResultParams = new ParameterBag();
            ResultParams.AddNewParameter("_" + _property.Name, _entryValue);

            ResultBag resultBag = _executer.ExecuteSpReader("fun_cari_other_select", ResultParams);
            _response.SelectedByIdItem = _selectObject;
            if (resultBag.HasValue)
            {
               // With a result, the first row is mapped into a new object that replaces the empty
               // one.
               _response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_cari_other>(resultBag.FirstTable.Rows[0]);
            }
            _response.IsTransactionSuccess = true;
         }
         catch (Exception ex)
         {
            // Only this transaction logs its error; Logger may be null, so the call is skipped
            // then.
            Logger?.Error("Other id'ye göre getirme transaction işlemi sırasında hata oluştu:", ex);
            _response.IsTransactionSuccess = false;
         }
         return _response;
      }
   }

   #endregion

   #region Update Transaction

   /// <summary>
   /// Updates an account; success reflects only that the procedure call did not throw.
   /// </summary>
   public class OtherCurrentUpdateTransaction : BaseBusinessTransaction
   {
      public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
      {
         get { return RALSAREL.Common.Objects.Enums.AuthenticationFunctionType.ralsarel_tbl_cari_other; }
      }
      public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
      {
         get { return RALSAREL.Common.Objects.Enums.AuthenticationOperationType.Update; }
      }

      public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
      {
         ObjectUpdateRequest _request = RequestMessage as ObjectUpdateRequest;
         ObjectUpdateResponse _response = new ObjectUpdateResponse();
         // The cast and the read of UpdateItem sit before the try, so a null or mistyped request
         // throws out of the method instead of being reported as failure.
         ralsarel_tbl_cari_other _updateItem = _request.UpdateItem as ralsarel_tbl_cari_other;
         ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
         try
         {
            // The bag is built from the whole item by the shared update helper, so every value the
            // helper takes from it is sent to the procedure.
            ParameterBag _parameterBag = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_cari_other>(_updateItem);
            _executer.ExecuteSpReader("fun_cari_other_update", _parameterBag);
            _response.IsTransactionSuccess = true;
            // UpdatedItem is the item as it was sent; nothing is read back from the database.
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
