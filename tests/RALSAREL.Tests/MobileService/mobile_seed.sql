-- Sample rows for a run of the mobile service against the stand-in hub (README): one user, a wholesaler,
-- a patient, two products, a purchase, a sale with its collection, a basket line, expiring QR codes and
-- user log entries. Ids from 9001 up so that they stay apart from other rows.
insert into ralsarel_tbl_kullanicilar (id, kullanici_adi) values (9001, 'mobil') on conflict do nothing;
insert into ralsarel_tbl_cari_depo (id, depoadi) values (9001, 'Merkez Depo');
insert into ralsarel_tbl_cari_hasta (id, adi, soyadi) values (9002, 'Ayşe', 'Yılmaz');
insert into ralsarel_tbl_mustahzar_temel (urun_id, urun_barkod, urun_adi, ilac_kdv_oran, eczane_fiyat, kamu_fiyat,
    karliliga_tabi_birim_maliyet, stok_miktari, kritik_stok_miktari, ilac_tipi)
values (9001, '8690000000011', 'PAROL 500 MG 20 TABLET', 10, 45.50, 40, 30, 12, 5, 1),
       (9002, '8690000000028', 'MAJEZIK 100 MG 15 TABLET', 10, 80, 75, 60, 3, 2, 1);
insert into ralsarel_tbl_fatura (fatura_id, islem_tipi, fatura_tarih, cari_id, fatura_no) values (9001, 0, '2024-01-10', 9001, 'ALS2024000001');
insert into ralsarel_tbl_fatura_kalem (fatura_kalem_id, fatura_id, urun_id, mal_adet, mal_fazlasi_adet) values (9001, 9001, 9001, 10, 2);
insert into ralsarel_tbl_satis_fatura (id, islem_tipi, satis_tarih, hasta_id, toplam_net_fiyat, toplam_brut_fiyat, hasta_payi)
values (9001, 1, '2024-01-15 10:30', 9002, 41.36, 45.50, 45.50);
insert into ralsarel_tbl_satis_fatura_kalem (id, satis_fatura_id, urun_id, verilen_adet) values (9001, 9001, 9001, 1);
insert into ralsarel_rpt_envanter_takip (id, urun_id, islem_tipi, alis_kalem_id, urun_miktar, urun_birim_maliyet, urun_toplam_maliyet,
    islem_sonrasi_toplam_envanter_adet, islem_sonrasi_toplam_envanter_tutar, islem_tarihi, envanter_stok, fiili_stok)
values (9001, 9001, 0, 9001, 12, 25, 300, 12, 300, '2024-01-10', 12, 12);
insert into ralsarel_rpt_envanter_takip (id, urun_id, islem_tipi, satis_kalem_id, urun_miktar, urun_birim_maliyet, urun_toplam_maliyet,
    islem_sonrasi_toplam_envanter_adet, islem_sonrasi_toplam_envanter_tutar, islem_tarihi, satis_birim_tutar, satis_toplam_tutar, envanter_stok, fiili_stok)
values (9002, 9001, 1, 9001, 1, 25, 25, 11, 275, '2024-01-15 10:30', 45.50, 45.50, 11, 11);
insert into ralsarel_tbl_kasa_tahsilat (satis_fatura_id, islem_tarihi, user_id, cari_hasap_odeme_turu, cari_hesap_tutar)
values (9001, '2024-01-15 10:31', 9001, 1, 45.50);
insert into ralsarel_tbl_emanet (hasta_id, urun_id) values (9002, 9001);
insert into ralsarel_tbl_urun_siparis (id, urun_id, miktar, istek_tarihi) values (9001, 9002, 5, '2024-01-20 09:00');
insert into ralsarel_tbl_qr_kod (urun_id, miad, bulundugu_yer) values (9001, current_date + 30, 1), (9001, current_date + 30, 1);
insert into ralsarel_tbl_user_log (user_id, log_date, operation_type, aciklama, log_time, other)
values (9001, '2024-01-15', 7, 'Satış eklendi', '2024-01-15 10:30', '9001');
