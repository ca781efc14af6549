/*
 * Saves a list of current-account movements through the fun_cari_hareket_insert stored procedure,
 * one call per movement. Movements are sent in ascending odeme_tipi order, with their three dates
 * passed through ConvertHelper.DateMinDateFixer first. The first failing insert is logged and ends
 * the run with IsTransactionSuccess false. The FunctionType and OperationType overrides report
 * this transaction as an Insert under TahsilatlarHizliTahsilatIslemleri.
 */
using System;
using System.Data;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CariHareketInsertListTransaction : BaseBusinessTransaction
    {
        #region Overrides
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.TahsilatlarHizliTahsilatIslemleri; }
        }
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Insert; }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The request must be a CurrentActionListInsertRequest with a non-null
            // cariHareketList, or the loop below throws outside the try block.
            var requestMessage = RequestMessage as CurrentActionListInsertRequest;
            var responseMessage = new ObjectInsertResponse();

            // An empty list skips the loop, so the response reports success without calling the
            // database.
            foreach (var cariHareket in requestMessage.cariHareketList.OrderBy(x => x.odeme_tipi))
            {
                //Cari hareket tarihlerinde minEx problemi için kontroller kondu
                cariHareket.islem_tarihi = ConvertHelper.DateMinDateFixer(cariHareket.islem_tarihi);
                cariHareket.tarih = ConvertHelper.DateMinDateFixer(cariHareket.tarih);
                cariHareket.vade_tarihi = ConvertHelper.DateMinDateFixer(cariHareket.vade_tarihi);

                // Each movement gets its own command executer from the dependency controller.
                var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                try
                {
                    // Insert parameters are built from the movement's fields as
                    // ralsarel_tbl_cari_hareket_v2; the procedure's result is not read.
                    var parameter = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_cari_hareket_v2>(cariHareket);
                    commandExecuter.ExecuteSpReader("fun_cari_hareket_insert", parameter);
                }
                catch (Exception ex)
                {
                    // The method returns at the first failure, so movements later in the
                    // odeme_tipi order are not sent, and those sent earlier are not revisited
                    // here.
                    SystemHelpers.SaveExceptionLog(ex);
                    responseMessage.IsTransactionSuccess = false;
                    return responseMessage;
                }
            }
            // Success is reported only after every movement in the list has been sent without an
            // exception.
            responseMessage.IsTransactionSuccess = true;
            return responseMessage;

        }

        #endregion
    }
}
