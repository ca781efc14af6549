/*
 * Looks up one doctor record through a stored function and returns it in a
 * DoctorByDipTescilNoResponse. When the request carries a non-empty dipTescilNo, the lookup goes
 * by that value. Otherwise it goes by DoktorAdi and DoktorSoyAdi joined together. The command
 * executer is the one already open on the request when there is one; otherwise a new one is built
 * from the dependency controller. Any exception inside the try block is swallowed and shows up
 * only as IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    public class DoctorCurrentSelectByTescilNoTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Parameter name under which dipTescilNo is sent to fun_cari_doktor_selectbytescilno.
        /// </summary>
        const string IdentifyColumnField = "_dip_tescil_no";

        /// <summary>
        /// Transaction statement
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The request must be a DoctorByDipTescilNoRequest. Any other type casts to null, and
            // the read of OpenCommandExecuter just below then throws before the try block is
            // entered.
            DoctorByDipTescilNoRequest DoctorByTescilNoRqMessage = RequestMessage as DoctorByDipTescilNoRequest;

            DoctorByDipTescilNoResponse DoctorByTescilNoRsMessage = new DoctorByDipTescilNoResponse();

            // Empty record that the tescil branch returns when the lookup finds nothing.
            ralsarel_tbl_cari_doktor DoctorCurrentTO = new ralsarel_tbl_cari_doktor();

            ICommandExecuter commandExecuter = DoctorByTescilNoRqMessage.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter() : DoctorByTescilNoRqMessage.OpenCommandExecuter;
            try
            {


                ParameterBag SpParameter = new ParameterBag();
                if (!string.IsNullOrEmpty(DoctorByTescilNoRqMessage.dipTescilNo))
                {
                    SpParameter.AddNewParameter(IdentifyColumnField, DoctorByTescilNoRqMessage.dipTescilNo);
                    var ResTbl = commandExecuter.ExecuteSpReader("fun_cari_doktor_selectbytescilno", SpParameter);

                    // Assigned before the result check, so doktor_bilgi is the empty record even
                    // when HasValue is false. IsTransactionSuccess is not touched in that case.
                    DoctorByTescilNoRsMessage.doktor_bilgi = DoctorCurrentTO;

                    if (ResTbl.HasValue)
                    {
                        DoctorByTescilNoRsMessage.doktor_bilgi = MappingHelper.MapSingleObject<ralsarel_tbl_cari_doktor>(ResTbl.FirstTable.Rows[0]);
                        DoctorByTescilNoRsMessage.IsTransactionSuccess = true;
                    }
                }
                else
                {
                    // The two names are joined with no separator, so "ab" and "cd" are sent as
                    // "abcd".
                    SpParameter.AddNewParameter("_name", DoctorByTescilNoRqMessage.DoktorAdi + DoctorByTescilNoRqMessage.DoktorSoyAdi);
                    var resultTbl = commandExecuter.ExecuteSpReader("fun_cari_doktor_selectby_name", SpParameter);

                    // In this branch doktor_bilgi is assigned only when HasValue is true. A miss
                    // leaves it as the response constructor left it, not the empty record.
                    if (resultTbl.HasValue)
                    {
                        DoctorByTescilNoRsMessage.doktor_bilgi = DoctorCurrentTO;

                        if (resultTbl.HasValue)
                        {
                            DoctorByTescilNoRsMessage.doktor_bilgi = MappingHelper.MapSingleObject<ralsarel_tbl_cari_doktor>(resultTbl.FirstTable.Rows[0]);
                            DoctorByTescilNoRsMessage.IsTransactionSuccess = true;
                        }
                    }
                }
                
            }
            catch
            {
                // The exception itself is discarded, so the response carries no error text.
                DoctorByTescilNoRsMessage.IsTransactionSuccess = false;
            }

            return DoctorByTescilNoRsMessage;
        }
    }
}
