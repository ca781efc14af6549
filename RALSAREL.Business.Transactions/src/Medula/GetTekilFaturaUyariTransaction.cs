/*
 * Checks a batch of prescription numbers against stored invoice-control data and returns one
 * colour-coded warning per prescription. It sends the prescription numbers to
 * fun_medula_fatura_check_view in a single call and maps the rows. It then matches each requested
 * prescription against the rows by islem_no. When InfoList is supplied, every item gets a warning:
 * red if unregistered, or blue if registered, with e-prescription, user and check flags. Otherwise
 * only the registered numbers from ReceteNoList get a green warning.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    public class GetTekilFaturaUyariTransaction : BaseBusinessTransaction
    {
        #region Constants
        private const string CS_PARAMETER_RECETE_NO = "_recete_no";
        private const string CS_PARAMETER_TARIH = "_islem_tarihi";
        #endregion

        #region RequestTransactions

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            MedulaFaturaUyariRequest request = RequestMessage as MedulaFaturaUyariRequest;
            List<MdlRenkUyari> returningList = new List<MdlRenkUyari>();

            MedulaFaturaUyariResponse response = new MedulaFaturaUyariResponse();
            ralsarel_view_medula_recete_liste_kontrol controlObject = new ralsarel_view_medula_recete_liste_kontrol();
            try
            {
                #region Normal Fatura
                var executer = Data.DependencyController.Build.GetCommandExecuter();
                ParameterBag parameterBag = new ParameterBag();
                // The query parameter comes from ReceteNoList when it is set, otherwise from the
                // ReceteNo of every InfoList entry; if both are null, the Select call throws and
                // the catch block reports failure.
                if (request.ReceteNoList == null)
                    parameterBag.AddNewParameter(CS_PARAMETER_RECETE_NO, request.InfoList.Select(x => x.ReceteNo).ToList());
                else
                    parameterBag.AddNewParameter(CS_PARAMETER_RECETE_NO,request.ReceteNoList);

                var resultBag = executer.ExecuteSpReader("fun_medula_fatura_check_view", parameterBag);

                var resultObjects = resultBag.FirstTable.MapMultipleObjectToArray<ralsarel_view_medula_recete_liste_kontrol>();
                // A null mapping gives a single red warning that carries no prescription number,
                // and reports failure; any per-item matching is skipped.
                if (resultObjects == null)
                {
                    response.RenkUyariList = new List<MdlRenkUyari>() {
                            new MdlRenkUyari("#b4515f", "Reçete Kayıtlı Değil!")
                        };
                    response.IsTransactionSuccess = false;
                    return response;
                }

                // InfoList takes precedence even when the query used ReceteNoList, so the loop is
                // driven by InfoList whenever it is present.
                if (request.InfoList != null)
                {
                    foreach (var item in request.InfoList)
                    {
                        // When resultBag.HasValue is false, every item is marked unregistered in
                        // red without a lookup.
                        if (resultBag.HasValue)
                        {
                            // Matching uses the first row whose islem_no equals the item's
                            // ReceteNo; later rows with the same number are ignored.
                            controlObject = resultObjects.FirstOrDefault(x => x.islem_no == item.ReceteNo);

                            if (controlObject == null)
                            {
                                returningList.Add(new MdlRenkUyari("#b4515f", "Reçete Kayıtlı Değil!", item.ReceteNo, karekod: item.Karekod));

                            }
                            else
                            {
                                var uyari = new MdlRenkUyari("#5050ff", "Reçete Kayıtlı", item.ReceteNo, true, item.Karekod);
                                // ERecete is true only for a non-empty erecete_no, and
                                // KontrolGerekli is the inverse of kontrol_edildi.
                                uyari.ERecete = !string.IsNullOrEmpty(controlObject.erecete_no);
                                uyari.Kullanici = controlObject.kullanici_adi;
                                uyari.KontrolGerekli = !controlObject.kontrol_edildi;

                                returningList.Add(uyari);

                            }
                        }
                        else
                        {
                            returningList.Add(new MdlRenkUyari("#b4515f", "Reçete Kayıtlı Değil!", item.ReceteNo, karekod: item.Karekod));
                        }
                    }
                }
                else
                {
                    // Numbers with no matching row get no entry at all, so the result can be
                    // shorter than ReceteNoList.
                    foreach (var item in request.ReceteNoList)
                    {
                        controlObject = resultObjects.FirstOrDefault(x => x.islem_no == item);
                        if(controlObject != null)
                        {
                            var uyari = new MdlRenkUyari("#008b00", "Reçete Kayıtlı", item, true);
                            // An empty or null user name is replaced with the literal
                            // "KullaniciYok".
                            uyari.Kullanici = string.IsNullOrEmpty(controlObject.kullanici_adi) ? "KullaniciYok" : controlObject.kullanici_adi;
                            returningList.Add(uyari);
                        }
                    }
                }
                response.RenkUyariList = returningList;
                response.IsTransactionSuccess = true;
                #endregion
            }
            catch
            {
                // Any exception leaves RenkUyariList unassigned and only marks the response as
                // failed.
                response.IsTransactionSuccess = false;
            }

            return response;
        }

        #endregion

    }
}
