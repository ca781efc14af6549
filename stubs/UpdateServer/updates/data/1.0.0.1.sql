insert into ralsarel_tbl_guncelleme_notu (surum, aciklama) values ('1.0.0.1', 'Yerel güncelleme sunucusundan alınan veri güncellemesi');
