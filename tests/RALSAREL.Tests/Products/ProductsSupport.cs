using System;
using RALSAREL.Business.Transactions.Common.Mustahzar;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Tests.Products
{
    /// <summary>
    /// Plain SQL on the CI database for the products tests: the seeded cards take ids 290000-290999
    /// and the cards made through the transactions are named "TST ...", so each test removes what an
    /// earlier run left.
    /// </summary>
    internal static class ProductsSupport
    {
        /// <summary>Differs between runs, for barcodes and names that must not meet an earlier run's.</summary>
        internal static readonly string Run = (DateTime.Now.Ticks / 10000 % 1000000).ToString("D6");

        /// <summary>
        /// Points the data layer at the CI database and removes the seeded cards and the "TST" cards
        /// with every row that names them by urun_id.
        /// </summary>
        internal static void Reset()
        {
            TestSupport.ConnectDatabase();
            TestSupport.Execute(@"do $$
                declare _t record;
                begin
                    create temp table if not exists tst_urun (urun_id integer) on commit drop;
                    insert into tst_urun select urun_id from ralsarel_tbl_mustahzar_temel
                    where urun_id between 290000 and 290999 or urun_adi like 'TST %';
                    delete from ralsarel_tbl_icsel_barkod where icsel_urun_id in (select urun_id from tst_urun);
                    delete from ralsarel_tbl_kampanya_havuz_urun where kampanya_havuz_urun_id in (select urun_id from tst_urun);
                    for _t in select c.table_name from information_schema.columns c
                              join information_schema.tables t on t.table_schema = c.table_schema and t.table_name = c.table_name
                              where c.table_schema = current_schema() and c.column_name = 'urun_id' and t.table_type = 'BASE TABLE'
                                and c.table_name <> 'ralsarel_tbl_mustahzar_temel' loop
                        execute format('delete from %I where urun_id in (select urun_id from tst_urun)', _t.table_name);
                    end loop;
                    delete from ralsarel_tbl_mustahzar_temel where urun_id in (select urun_id from tst_urun);
                end $$;");
        }

        /// <summary>The card as MustahzarSelectByIdTransaction reads it; null when it is not found.</summary>
        internal static ralsarel_tbl_mustahzar_temel Card(int id)
        {
            var response = (ObjectSelectByIdResponse)new MustahzarSelectByIdTransaction().ExecuteTransaction(new ObjectSelectByIdRequest { id = id });
            return response.IsTransactionSuccess ? (ralsarel_tbl_mustahzar_temel)response.SelectedByIdItem : null;
        }

        /// <summary>A card with the given id, name, barcode, stock, costs and VAT rate.</summary>
        internal static void Product(int id, string name, string barcode, int stock = 0, decimal cost = 0, decimal price = 0, decimal kdv = 10, int kaynak = 0)
        {
            TestSupport.Execute(@"insert into ralsarel_tbl_mustahzar_temel (urun_id, urun_barkod, urun_adi, stok_miktari, karliliga_tabi_birim_maliyet,
                      depocu_fiyat, eczane_fiyat, ilac_kdv_oran, kaynak, ilac_tipi)
                  values (@p0, @p1, @p2, @p3, @p4, @p4, @p5, @p6, @p7, 2)", id, barcode, name, stock, cost, price, kdv, kaynak);
        }

        /// <summary>An inventory movement of a card.</summary>
        internal static void Movement(int id, int islemTipi, int miktar, decimal birimMaliyet, DateTime tarih)
        {
            TestSupport.Execute(@"insert into ralsarel_rpt_envanter_takip (urun_id, islem_tipi, urun_miktar, urun_birim_maliyet, urun_toplam_maliyet, islem_tarihi)
                  values (@p0, @p1, @p2, @p3, @p2 * @p3, @p4)", id, islemTipi, miktar, birimMaliyet, tarih);
        }
    }
}
