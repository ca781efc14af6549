/*
 * Reads and writes license rows in ralsarel_tbl_kullanici_lisans_bilgi and portal settings in
 * ralsarel_sys_settings_keyvalue through the command executer. Queries are built as strings, and
 * every text value goes through EscapeSql, which doubles single quotes. The write methods wrap
 * their statements in a PostgreSQL DO block, so all steps run as one statement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;

namespace RALSAREL.Common.Helpers.Repository
{
    public static class KullaniciLisansBilgiRepository
    {

        /// <summary>
        /// Sets the two portal settings, then deletes license rows whose key differs from
        /// licenceKey; rows with a null licence_key stay, since &lt;&gt; against null is not true
        /// in SQL. A null licenceKey becomes empty text in the literal, so every row with a
        /// non-empty key is deleted.
        /// </summary>
        public static void UpdatePortalInfo(string rxPortalKullaniciAdi,string rxPortalSifre,string licenceKey)
        {
            var query= "DO $$ begin " +
                $"UPDATE ralsarel_sys_settings_keyvalue SET  value= '{EscapeSql(rxPortalKullaniciAdi)}'  WHERE key='rx_portal_kullanici_adi' ; " +
                $"UPDATE ralsarel_sys_settings_keyvalue SET value='{EscapeSql(rxPortalSifre)}' WHERE key='rx_portal_sifre' ; " +
                $" DELETE from ralsarel_tbl_kullanici_lisans_bilgi WHERE licence_key <> '{EscapeSql(licenceKey)}'; END $$;"
            ;
            Data.DependencyController.Build.GetCommandExecuter()
                .ExecuteCommandNonReader(query);
        }
        public static void InsertOrUpdateLicenceInfo(string rxUDID, string rxUDIDKey, string licenceKey,
            string runtimeVersion, int userCount,string machineName) {
            // Upsert keyed on pc_name: if any row has this machine name, every such row is
            // updated; otherwise one row is inserted. userCount is placed as a bare number without
            // quotes, and a text value such as a'b becomes a''b inside its literal.
            var query=string.Format(@"DO $$ begin if (select count(*) from ralsarel_tbl_kullanici_lisans_bilgi 
 where pc_name  = '{5}')>0 THEN update ralsarel_tbl_kullanici_lisans_bilgi SET udid = '{0}'
 ,udid_key='{1}',licence_key='{2}', runtime_version='{3}',licence_count={4} where pc_name  = '{5}';
else INSERT INTO ralsarel_tbl_kullanici_lisans_bilgi (udid,udid_key,licence_key,runtime_version,licence_count,pc_name) 
VALUES ('{0}','{1}','{2}','{3}',{4},'{5}');end if; END $$;", EscapeSql(rxUDID), EscapeSql(rxUDIDKey), EscapeSql(licenceKey), 
                EscapeSql(runtimeVersion), userCount, EscapeSql(machineName));

            Data.DependencyController.Build.GetCommandExecuter()
                .ExecuteCommandNonReader(query);
        }

        public static List<ralsarel_tbl_kullanici_lisans_bilgi>GetAllLicenceInfo() {
            var result = new List<ralsarel_tbl_kullanici_lisans_bilgi>();
            // Loads every license row and returns an empty list, not null, when the result has no
            // value.
            var query = $@"SELECT * FROM ralsarel_tbl_kullanici_lisans_bilgi";

            var resultValue = Data.DependencyController.Build.GetCommandExecuter()
                .ExecuteReaderCommand(query);

            if (resultValue.HasValue) {
                result = resultValue.FirstTable
                    .MapMultipleObject<ralsarel_tbl_kullanici_lisans_bilgi>();

            }

            return result;
        }
          public static ralsarel_tbl_kullanici_lisans_bilgi GetAllLicenceInfoByComputerName(string computerName)  {
            // With several rows sharing the name, limit 1 without ORDER BY returns whichever row
            // the database finds first; returns null when nothing matches.
            var query = $@"SELECT * FROM ralsarel_tbl_kullanici_lisans_bilgi where pc_name='{EscapeSql(computerName)}' limit 1";

            var resultValue = Data.DependencyController.Build.GetCommandExecuter()
                .ExecuteReaderCommand(query);

            if(resultValue.HasValue)  {
                return MappingHelper.MapSingleObject<ralsarel_tbl_kullanici_lisans_bilgi>(resultValue.FirstTable.Rows[0]);

            }
            return null;
        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes so the value stays inside a quoted literal: it's becomes
            // it''s, and null stays null.
            return value?.Replace("'", "''");
        }
    }
}
