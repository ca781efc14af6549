/*
 * Looks up a single doctor in one of two ways. When the request has a dipTescilNo, it is sent as
 * "_doktor_diploma_no" to fun_cari_doktor_selectbytescilno. Otherwise, the doctor's first and last
 * names are joined and sent as "_name" to fun_cari_doktor_selectby_name. In both paths only the
 * first returned row is mapped into doktor_bilgi, and the request's open command executer is
 * reused when present.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.Doctor
{
    public class DoctorCurrentSelectByDiplomaNoTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "_doktor_diploma_no";


        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DoctorByDipTescilNoRequest objectSelectByIdRequest = RequestMessage as DoctorByDipTescilNoRequest;
            DoctorByDipTescilNoResponse objectSelectByIdResponse = new DoctorByDipTescilNoResponse();


            // An empty doctor object is used as a fallback, so doktor_bilgi can be non-null even
            // when no row is found.
            ralsarel_tbl_cari_doktor doktorBilgi = new ralsarel_tbl_cari_doktor();

            // The caller's open executer is preferred, so this lookup can run on an executer the
            // caller already holds.
            ICommandExecuter commandExecuter = objectSelectByIdRequest.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true) : objectSelectByIdRequest.OpenCommandExecuter;
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                // Any non-empty number selects the number lookup; null or "" falls through to the
                // name lookup.
                if (!String.IsNullOrEmpty(objectSelectByIdRequest.dipTescilNo))
                {
                    parameterBag.AddNewParameter(IdentifyColumnField, objectSelectByIdRequest.dipTescilNo, false);
                    ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_cari_doktor_selectbytescilno", parameterBag);
                    // The fallback is assigned before the result is checked. An empty result
                    // therefore leaves a blank doctor with no success flag set by this method.
                    objectSelectByIdResponse.doktor_bilgi = doktorBilgi;
                    if (resultBag.HasValue)
                    {
                        objectSelectByIdResponse.doktor_bilgi = MappingHelper.MapSingleObject<ralsarel_tbl_cari_doktor>(resultBag.FirstTable.Rows[0]);

                        // A mapped row whose adi is null counts as a failed lookup, even though a
                        // row was returned.
                        if (objectSelectByIdResponse.doktor_bilgi.adi == null)
                        {
                            objectSelectByIdResponse.IsTransactionSuccess = false;
                        }
                        else
                        {
                            objectSelectByIdResponse.IsTransactionSuccess = true;
                        }



                    }

                }
                else
                {
                    // The names are joined with no separator, so "X" and "Y" become "XY". If both
                    // are null, C# concatenation sends an empty string.
                    parameterBag.AddNewParameter("_name", objectSelectByIdRequest.DoktorAdi + objectSelectByIdRequest.DoktorSoyAdi, false);
                    var executer = commandExecuter.ExecuteSpReader("fun_cari_doktor_selectby_name", parameterBag);
                    if (executer.HasValue)
                    {
                        // In this branch the fallback is set only after a result exists. With no
                        // rows, doktor_bilgi is not touched here.
                        objectSelectByIdResponse.doktor_bilgi = doktorBilgi;
                        if (executer.HasValue)
                        {
                            objectSelectByIdResponse.doktor_bilgi = MappingHelper.MapSingleObject<ralsarel_tbl_cari_doktor>(executer.FirstTable.Rows[0]);
                            objectSelectByIdResponse.IsTransactionSuccess = true;
                        }
                    }
                }

            }
            catch (Exception exception)
            {
                // Both lookup paths end here on any exception, and only the false flag is
                // recorded.
                objectSelectByIdResponse.IsTransactionSuccess = false;
            }
            return objectSelectByIdResponse;
        }
    }
}
