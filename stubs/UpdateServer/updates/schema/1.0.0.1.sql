create table if not exists ralsarel_tbl_guncelleme_notu (
    id serial primary key,
    surum varchar(20) not null,
    aciklama text,
    tarih timestamp not null default now()
);
