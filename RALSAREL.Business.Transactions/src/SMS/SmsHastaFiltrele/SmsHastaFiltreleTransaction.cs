/*
 * Selects records for SMS sending by filter. Six criteria from an SmsHastaFiltreleRequest are
 * passed to fun_sms_gonder_cari_hasta_select_filtered, and every returned row is mapped to a
 * ralsarel_tmp_sms_hasta_bilgi in HastaListesi. That list has the same element type that
 * SmsGrupHastaInsertTransaction reads from GrupUyeleri.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using System.Linq;
using RALSAREL.Common.Objects.BusinessMessages.Sms;
namespace RALSAREL.Business.Transactions.SMS.SmsHastaFiltrele
{
    public class SmsHastaFiltreleTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest requestMessage = null)
        {
            SmsHastaFiltreleRequest request = requestMessage as SmsHastaFiltreleRequest;
            SmsHastaFiltreleResponse response = new SmsHastaFiltreleResponse();

            if (request != null)
            {
                // An executer already opened by the caller is reused when supplied, so this query
                // goes through the same executer the caller holds; otherwise a new one is built.
                ICommandExecuter executer = request.OpenCommandExecuter ?? Build.GetCommandExecuter(true);

                try
                {
                    ParameterBag parameteres = new ParameterBag();
                    parameteres.AddNewParameter("_hasta_grubu", request.HastaGrupId);
                    parameteres.AddNewParameter("_cinsiyet", request.Cinsiyet);
                    // The DogumTarihi bounds fill the _yas_ parameters; how they are compared is
                    // decided by the stored function.
                    parameteres.AddNewParameter("_yas_baslangic", request.DogumTarihiBaslangic);
                    parameteres.AddNewParameter("_yas_bitis", request.DogumTarihiBitis);
                    parameteres.AddNewParameter("_tani_grup_id", request.HastaTaniGrup);
                    parameteres.AddNewParameter("_sms_grup_id", request.HastaSmsGrubu);

                    var result = executer.ExecuteSpReader("fun_sms_gonder_cari_hasta_select_filtered", parameteres);
                    if (result.HasValue)
                    {
                        // All rows of the first table are mapped, in the order the function
                        // returns them.
                        response.HastaListesi = MappingHelper.MapMultipleObjectToCollection<ralsarel_tmp_sms_hasta_bilgi>(result.FirstTable).ToList();

                    }
                    // Success is set even when no rows match, leaving HastaListesi at the
                    // response's default.
                    response.IsTransactionSuccess = true;
                }
                catch (Exception)
                {
                    response.IsTransactionSuccess = false;
                }
            }

            return response;
        }
    }
}
