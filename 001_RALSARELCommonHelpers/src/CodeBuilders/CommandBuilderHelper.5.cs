using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.DataBaseTypes.CustomTypes;
using Newtonsoft.Json;
using Newtonsoft.Json.Schema;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Common.Helpers.CodeBuilders
{
    public static partial class CommandBuilderHelper
    {
        private static string RaporBilgisiEkle(List<ralsarel_tbl_hasta_rapor> raporListesi)
        {
            var query = "";
            foreach (var rapor in raporListesi)
            {
                query += string.Format("medula_hasta_rapor_id = (SELECT fun_hasta_rapor_save({0}));\n", CommonCodeBuilderMethods.InsertItemParamaterGenerate(rapor, null, null, false));

                if (rapor.rapor_etken_madde_list != null && rapor.rapor_etken_madde_list.Count > 0)
                {
                    var paramater = CommonCodeBuilderMethods.InsertArrayItemParamaterGenerate(rapor.rapor_etken_madde_list.Cast<DataBaseTypes>().ToList(), new List<string>() { "rapor_id" }, new List<object>() { "medula_hasta_rapor_id" }, false);
                    query += string.Format("PERFORM fun_hasta_rapor_etken_madde_insert({0});\n", paramater);
                }
                else
                {
                    query += string.Format("PERFORM fun_hasta_rapor_etken_madde_delete({0});\n", "medula_hasta_rapor_id");
                }

                if (rapor.rapor_aciklama_list != null && rapor.rapor_aciklama_list.Count > 0)
                {
                    var paramater = CommonCodeBuilderMethods.InsertArrayItemParamaterGenerate(rapor.rapor_aciklama_list.Cast<DataBaseTypes>().ToList(), new List<string>() { "rapor_id" }, new List<object>() { "medula_hasta_rapor_id" }, false);
                    query += string.Format("PERFORM fun_hasta_rapor_aciklama_insert({0});\n", paramater);
                }
                else
                {
                    query += string.Format("PERFORM fun_hasta_rapor_aciklama_delete({0});\n", "medula_hasta_rapor_id");
                }

                if (rapor.rapor_tani_list != null && rapor.rapor_tani_list.Count > 0)
                {
                    var paramater = CommonCodeBuilderMethods.InsertArrayItemParamaterGenerate(rapor.rapor_tani_list.Cast<DataBaseTypes>().ToList(), new List<string>() { "rapor_id" }, new List<object>() { "medula_hasta_rapor_id" }, false);
                    query += string.Format("PERFORM fun_hasta_rapor_tani_insert({0});\n", paramater);
                }
                else
                {
                    query += string.Format("PERFORM fun_hasta_rapor_tani_delete({0});\n", "medula_hasta_rapor_id");
                }

                if (rapor.rapor_doktor_list != null && rapor.rapor_doktor_list.Count > 0)
                {
                    var paramater = CommonCodeBuilderMethods.InsertArrayItemParamaterGenerate(rapor.rapor_doktor_list.Cast<DataBaseTypes>().ToList(), new List<string>() { "rapor_id" }, new List<object>() { "medula_hasta_rapor_id" }, false);
                    query += string.Format("PERFORM fun_hasta_rapor_doktor_insert({0});\n", paramater);
                }
                else
                {
                    query += string.Format("PERFORM fun_hasta_rapor_doktor_delete({0});\n", "medula_hasta_rapor_id");
                }
            }

            return query;
        }
    }
}
