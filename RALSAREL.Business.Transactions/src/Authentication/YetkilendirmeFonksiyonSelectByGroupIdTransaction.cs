/*
 * Loads the permission row for one user type and turns each of its string columns into an
 * AuthenticationFunction with seven operation flags. ExecuteTransaction saves the request's
 * IsUserAdmin in isAdmin, calls fun_yetkilendirme_fonksiyon_selectbyusertype, maps the first row,
 * and passes each string property to FillObjectForProperty. The list is then sorted by display
 * name. Failures are logged through SystemHelpers.SaveExceptionLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.Authentication;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Authentication;

namespace RALSAREL.Business.Transactions.Authentication
{
    public class YetkilendirmeFonksiyonSelectByGroupIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Per-call state: set at the start of every ExecuteTransaction and read by
        /// FillObjectForProperty, so concurrent calls on one instance overwrite each other's value.
        /// </summary>
        private bool isAdmin;

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            YetkilendirmeFonksiyonSelectByGroupIdRequest req = RequestMessage as YetkilendirmeFonksiyonSelectByGroupIdRequest;
            YetkilendirmeFonksiyonSelectByGroupIdResponse res = new YetkilendirmeFonksiyonSelectByGroupIdResponse();
            ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter(true);
            // Read before the try, so a null or wrongly typed request throws out of the method
            // instead of giving a failed response.
            isAdmin = req.IsUserAdmin;

            try
            {
                ParameterBag paramBag = new ParameterBag();
                paramBag.AddNewParameter("_user_type", req.UserType);
                ResultBag results = executer.ExecuteSpReader("fun_yetkilendirme_fonksiyon_selectbyusertype", paramBag);

                if (results.HasValue)
                {
                    res.AutFunction = MappingHelper.MapSingleObject<ralsarel_tbl_yetkilendirme_fonksiyon>(results.FirstTable.Rows[0]);
                    res.PageFunctionList = new List<AuthenticationFunction>();

                    foreach (var item in res.AutFunction.GetType().GetProperties())
                    {
                        // Only string properties are treated as page permissions; other columns
                        // are skipped.
                        if (item.PropertyType == typeof(string))
                        {
                            AuthenticationFunction authFun = FillObjectForProperty(item, res.AutFunction);
                            res.PageFunctionList.Add(authFun);
                        }
                    }

                    res.PageFunctionList = res.PageFunctionList.OrderBy(x => x.OpName).ToList();
                    res.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
                res.IsTransactionSuccess = false;
            }

            return res;
        }

        private AuthenticationFunction FillObjectForProperty(System.Reflection.PropertyInfo propertyInfo, ralsarel_tbl_yetkilendirme_fonksiyon obj)
        {
            AuthenticationFunction authFun = new AuthenticationFunction();
            // The display name is looked up by column name, so every string column needs an entry
            // in YetkilendirmeSayfaTipleri.
            authFun.OpName = RALSAREL.Common.StaticData.Tipler.YetkilendirmeSayfaTipleri[propertyInfo.Name];
            authFun.OpDataBaseName = propertyInfo.Name;
            // The value holds seven pipe-separated codes in this order: select, add, update,
            // delete, add-past, update-past, delete-past. A null column counts as all granted. A
            // value with fewer than seven parts throws on indexing.
            string[] functions = propertyInfo.GetValue(obj) != null ? propertyInfo.GetValue(obj).ToString().Split('|') : "1|1|1|1|1|1|1".Split('|');
            // Only "1" grants an operation. For "1|0|2|1|1|0|1", OpSelect is true, OpAdd false,
            // OpUpdate false with OpUpdateDisable true, and OpDelete true. Select has no disable
            // flag, so a "2" in the first slot only means not granted.
            authFun.OpSelect = functions[0] == "1" ? true : false;
            authFun.OpAdd = functions[1] == "1" ? true : false;
            authFun.OpUpdate = functions[2] == "1" ? true : false;
            authFun.OpDelete = functions[3] == "1" ? true : false;
            authFun.OpAddPast = functions[4] == "1" ? true : false;
            authFun.OpUpdatePast = functions[5] == "1" ? true : false;
            authFun.OpDeletePast = functions[6] == "1" ? true : false;

            // Yetkiye göre CheckBox Add, Update, Delete ve Past alanları disable edilecektir ...
            authFun.OpAddDisable = functions[1] == "2" ? true : false;
            authFun.OpUpdateDisable = functions[2] == "2" ? true : false;
            authFun.OpDeleteDisable = functions[3] == "2" ? true : false;
            authFun.OpAddPastDisable = functions[4] == "2" ? true : false;
            authFun.OpUpdatePastDisable = functions[5] == "2" ? true : false;
            authFun.OpDeletePastDisable = functions[6] == "2" ? true : false;

            // Admins get CanEdit false and everyone else true, from the value ExecuteTransaction
            // captured.
            authFun.CanEdit = !isAdmin;
            authFun.GroupId = obj.user_type;
            authFun.ProcessId = obj.id;

            try
            {
                // Column names that are not AuthenticationFunctionType members make Enum.Parse
                // throw; they fall back to 0 so the whole list does not fail.
                authFun.FunctionType = (RALSAREL.Common.Objects.Enums.AuthenticationFunctionType)Enum.Parse(typeof(RALSAREL.Common.Objects.Enums.AuthenticationFunctionType), authFun.OpDataBaseName);
            }
            catch (Exception)
            {
                authFun.FunctionType = 0;
            }

            return authFun;
        }
    }
}
