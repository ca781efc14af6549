/*
 * Checks through fun_kullanici_aktif_kontrol whether a user, identified by name, password, session
 * key and machine name, is reported as available. Only a first cell equal to the text 0 marks the
 * user as unavailable. Every other outcome, including an empty result and a thrown exception,
 * reports the user as available and the transaction as successful.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Security.Principal;

namespace RALSAREL.Business.Transactions.Settings
{
    public class CheckUserActivityTransaction : BaseBusinessTransaction
    {

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {


            CheckUserStatusRequest request = RequestMessage as CheckUserStatusRequest;
            CheckUserStatusResponse response = new CheckUserStatusResponse();

            // The user-check executer is used here, not the general command executer.
            var cmdExecuter = Data.DependencyController.Build.GetUserCheckExecuter();

            try
            {
                //Kullanıcı var mı ?
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_kullanici_adi", request.UserName);
                parameters.AddNewParameter("_kullanici_sifre", request.UserPassword);
                // The session GUID is sent in its string form.
                parameters.AddNewParameter("_user_session_key", request.UserGuid.ToString());
                parameters.AddNewParameter("_machine_name", request.MachineName);

                var userprofile = cmdExecuter.ExecuteSpReader("fun_kullanici_aktif_kontrol", parameters);

                // HasValue is checked first, so Rows[0] is read only when rows exist. Only the
                // first column of the first row counts, and any value other than 0, or no rows at
                // all, falls through to available.
                if (userprofile.HasValue && userprofile.FirstTable.Rows[0][0].ToString() == "0")
                {
                    response.IsUserAvailable = false;
                }

                else

                {
                    response.IsUserAvailable = true;
                }

                response.IsTransactionSuccess = true;


            }
            catch (Exception ex)
            {
                // The log text joins the exception message, the inner exception message and, for a
                // RALSARELException, its message, on separate lines with blanks where a part is
                // absent. The log name ends in the current date and time parts without zero
                // padding, so month 3 appears as _3_.
                SystemHelpers.SaveLogs(string.Format("{0}\n{1}\n{2}", ex.Message, ex.InnerException == null || ex.InnerException.Message == null ? string.Empty : ex.InnerException.Message,
                    ex as RALSARELException == null ? string.Empty : (ex as RALSARELException).Message), "kullanici_giris_hata_mesaji_" + DateTime.Now.Year + "_" + DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + DateTime.Now.Hour + "_" + DateTime.Now.Minute + "_" + DateTime.Now.Second);
                // The catch also reports the user as available and the transaction as successful,
                // so a check that threw looks the same to the caller as one that passed.
                response.IsUserAvailable = true;
                response.IsTransactionSuccess = true;

            }

            return response;
        }
    }
}
