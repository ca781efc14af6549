/*
 * Fetches ralsarel_view_medula_recete_kontrol rows in one of two ways, chosen from the
 * MedulaReceteListeRequest: by ReceteNoList when it is set, otherwise by a sale date range plus
 * FaturaTuru. Each branch adds its own parameters and picks the database function name. A single
 * ExecuteSpReader call then runs whichever function was chosen, and the first result table becomes
 * ResultList. ResultList starts as an empty list, so an empty result or a caught error returns an
 * empty list.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes.CustomTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    public class GetMedulaReceteListeTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var castedRequestMessage = RequestMessage as MedulaReceteListeRequest;

            var response = new MedulaReceteListeResponse
            {
                ResultList = new List<ralsarel_view_medula_recete_kontrol>()
            };

            try
            {
                string queryName =null;
                ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
                ParameterBag parameters =new ParameterBag();
                //Eğer reçete numaraları gelmiş ise reçeteleri numaralarına göre al
                if (castedRequestMessage.ReceteNoList != null)
                {
                    // The number list takes priority: when ReceteNoList is non-null the dates are
                    // ignored. An empty list still selects this branch.
                    parameters.AddNewParameter("_recete_no_list", castedRequestMessage.ReceteNoList,false);
                    queryName = "fun_medula_recete_kontrol_liste";
                }
                //Reçete numaraları gelmediyse tarihlere göre al
                else if (castedRequestMessage.SatisBaslangicTarihi != DateTime.MinValue)
                {
                    // A SatisBaslangicTarihi equal to DateTime.MinValue counts as no date. Only
                    // the start date is tested; SatisBitisTarihi and FaturaTuru are passed as they
                    // come.
                    parameters.AddNewParameter("_satis_tarihi_baslangic", castedRequestMessage.SatisBaslangicTarihi, false);
                    parameters.AddNewParameter("_satis_tarihi_bitis", castedRequestMessage.SatisBitisTarihi, false);
                    parameters.AddNewParameter("_fatura_turu", castedRequestMessage.FaturaTuru, false);
                    queryName = "fun_medula_recete_kontrol_liste_by_tarih";
                }
                ResultBag resultBag = executer.ExecuteSpReader(queryName, parameters);
                if (resultBag.HasValue)
                {
                    response.ResultList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_medula_recete_kontrol>(resultBag.FirstTable).ToList();
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                Logger.Error("Medula Reçete Liste getirme aşamasında hata oluştu:", ex);
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
