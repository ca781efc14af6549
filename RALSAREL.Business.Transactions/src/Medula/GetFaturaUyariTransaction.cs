/*
 * Builds one coloured status message per prescription number for display. The numbers come from
 * ReceteNoList or, when that is null, from InfoList; one stored function loads the matching
 * prescription rows, and a second one adds rows looked up by e-prescription number when
 * EReceteKontrol is set. Each number is then matched against those rows, and each found number
 * gets an extra fun_medula_kk_check call whose result picks the status message. The InfoList and
 * ReceteNoList paths fill the message fields slightly differently, and any exception gives
 * IsTransactionSuccess false with no list.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.CommonObjects.Selling;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using RALSAREL.Entegration.MobileServiceEntegration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    public class GetFaturaUyariTransaction : BaseBusinessTransaction
    {
        private const string CS_PARAMETER_RECETE_NO = "_recete_no";
        private const string CS_PARAMETER_TARIH = "_islem_tarihi";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            MedulaFaturaUyariRequest rxRequest = RequestMessage as MedulaFaturaUyariRequest;
            List<MdlRenkUyari> uyarilar = new List<MdlRenkUyari>();
            MedulaFaturaUyariResponse UyariResponse = new MedulaFaturaUyariResponse();

            ralsarel_view_medula_recete_liste_kontrol recete = new ralsarel_view_medula_recete_liste_kontrol();
            List<ralsarel_view_medula_recete_liste_kontrol> receteler = new List<ralsarel_view_medula_recete_liste_kontrol>();

            try
            {
                ICommandExecuter commandExecter = Build.GetCommandExecuter(true);
                ParameterBag parameterBag = new ParameterBag();

                // With both lists null, InfoList.Select throws and the catch reports failure.
                if (rxRequest.ReceteNoList == null)
                    parameterBag.AddNewParameter(CS_PARAMETER_RECETE_NO, rxRequest.InfoList.Select(x => x.ReceteNo).ToList());
                else
                    parameterBag.AddNewParameter(CS_PARAMETER_RECETE_NO, rxRequest.ReceteNoList);

                // Returns prescription rows for all requested numbers in one call; later lookups
                // search this list in memory.
                ResultBag result = commandExecter.ExecuteSpReader("fun_medula_fatura_check_view", parameterBag);

                if (result.HasValue)
                    receteler = MappingHelper.MapMultipleObjectToArray<ralsarel_view_medula_recete_liste_kontrol>(result.FirstTable).ToList();

                if (rxRequest.EReceteKontrol)
                {
                    // Reuses the same parameter bag, so the e-prescription query gets the same
                    // list of numbers; its rows are appended, not merged, so a number can appear
                    // twice.
                    result = commandExecter.ExecuteSpReader("fun_medula_fatura_erecete_no_check_view", parameterBag);

                    if (result.HasValue)
                        receteler.AddRange(MappingHelper.MapMultipleObjectToArray<ralsarel_view_medula_recete_liste_kontrol>(result.FirstTable).ToList());
                }

                // InfoList takes priority for the output: when both lists are set, the query used
                // ReceteNoList but the messages follow InfoList.
                if (rxRequest.InfoList != null)
                {
                    foreach (var item in rxRequest.InfoList)
                    {
                        // The merged rows of both queries decide this branch, so a row found by
                        // either query counts.
                        if (receteler.Count > 0)
                        {
                            // Matches on islem_no only, and FirstOrDefault takes the first row
                            // when duplicates exist; an e-prescription row counts here only if its
                            // islem_no equals the number.
                            recete = receteler.FirstOrDefault(x => x.islem_no == item.ReceteNo);
                            if (recete == null)
                            {
                                uyarilar.Add(new MdlRenkUyari("#b4515f", "Reçete Kayıtlı Değil!", item.ReceteNo, false, item.Karekod));
                            }
                            else
                            {
                                // A new bag holding a single number is needed because
                                // fun_medula_kk_check takes one prescription number rather than
                                // the list.
                                parameterBag = new ParameterBag();
                                parameterBag.AddNewParameter(CS_PARAMETER_RECETE_NO, item.ReceteNo);
                                // A separate result is used so that the shared result is not
                                // overwritten.
                                ResultBag kkResult = commandExecter.ExecuteSpReader("fun_medula_kk_check", parameterBag);

                                MdlRenkUyari renkMessage = null;
                                // Any row from fun_medula_kk_check gives the registered message;
                                // no row gives the message for missing QR codes, both marked with
                                // true and the item's Karekod.
                                if (kkResult.HasValue)
                                {
                                    renkMessage = new MdlRenkUyari("#008b00", "Reçete Kayıtlı!", item.ReceteNo, true, item.Karekod);
                                }
                                else
                                {
                                    renkMessage = new MdlRenkUyari("#5050ff", "Karekodlar Kayıtlı Değil!", item.ReceteNo, true, item.Karekod);
                                }
                                renkMessage.ERecete = !string.IsNullOrEmpty(recete.erecete_no);
                                renkMessage.Kullanici = recete.kullanici_adi;
                                // kontrol_edildi is inverted: a checked row means no further check
                                // is required.
                                renkMessage.KontrolGerekli = !recete.kontrol_edildi;
                                renkMessage.UyariKontrol = recete.uyari_kontrol;
                                renkMessage.SonlandirmaDurum = recete.sonlandirilma_durum;
                                uyarilar.Add(renkMessage);
                            }
                        }
                        else
                        {
                            uyarilar.Add(new MdlRenkUyari("#b4515f", "Reçete Kayıtlı Değil!", item.ReceteNo, false, item.Karekod));
                        }
                    }
                }
                else
                {
                    // Path without InfoList: messages carry no Karekod, and fun_medula_kk_check
                    // writes over the shared result variable.
                    foreach (var item in rxRequest.ReceteNoList)
                    {
                        recete = receteler.FirstOrDefault(x => x.islem_no == item);
                        if (recete == null)
                        {
                            uyarilar.Add(new MdlRenkUyari("#b4515f", "Reçete Kayıtlı Değil!", item, false));
                        }
                        else
                        {
                            parameterBag = new ParameterBag();
                            parameterBag.AddNewParameter(CS_PARAMETER_RECETE_NO, item);
                            result = commandExecter.ExecuteSpReader("fun_medula_kk_check", parameterBag);

                            MdlRenkUyari renkMessage;
                            if (result.HasValue)
                            {
                                renkMessage = new MdlRenkUyari("#008b00", "Reçete Kayıtlı!", item, true);
                            }
                            else
                            {
                                // Here the missing-QR message carries false, unlike the InfoList
                                // path, and UyariKontrol is not set on any message in this loop.
                                renkMessage = new MdlRenkUyari("#5050ff", "Karekodlar Kayıtlı Değil!", item, false);
                            }

                            renkMessage.ERecete = !string.IsNullOrEmpty(recete.erecete_no);
                            renkMessage.Kullanici = recete.kullanici_adi;
                            renkMessage.KontrolGerekli = !recete.kontrol_edildi;
                            renkMessage.SonlandirmaDurum = recete.sonlandirilma_durum;
                            uyarilar.Add(renkMessage);
                        }
                    }

                    // Adds a second message for each number that equals some row's erecete_no, so
                    // a number can yield one entry from each loop.
                    if (rxRequest.EReceteKontrol)
                    {
                        foreach (var item in rxRequest.ReceteNoList)
                        {
                            recete = receteler.FirstOrDefault(x => x.erecete_no == item);
                            if (recete != null)
                            {
                                uyarilar.Add(new MdlRenkUyari("#008b00", "Reçete Kayıtlı!", item, false));
                            }
                        }
                    }
                }


                UyariResponse.RenkUyariList = uyarilar;

                UyariResponse.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                UyariResponse.IsTransactionSuccess = false;
            }

            return UyariResponse;
        }
    }
}
