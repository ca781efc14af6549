-- Core functions that the starter calls: users and user types, the user log, licence info of the
-- computers, the key of the database server (their tables are in 000_tables.sql).

-- A key of this database server, stored by the starter in the registry on the first connection
-- (DBServerManager.CheckDbServerKey): it changes when the client is pointed at another server.
create or replace function fun_get_generated_db_server_key()
returns table (server_key text)
language sql stable
as $$
    select md5(system_identifier::text || ':' || current_database()) from pg_control_system();
$$;

create or replace function fun_kullanici_tipleri_selectall()
returns setof ralsarel_tbl_kullanici_tipleri
language sql stable
as $$
    select * from ralsarel_tbl_kullanici_tipleri where not is_deleted order by id;
$$;

create or replace function fun_kullanicilar_selectall()
returns setof ralsarel_tbl_kullanicilar
language sql stable
as $$
    select * from ralsarel_tbl_kullanicilar where not is_deleted order by id;
$$;

create or replace function fun_kullanicilar_selectbyid(_id integer)
returns setof ralsarel_tbl_kullanicilar
language sql stable
as $$
    select * from ralsarel_tbl_kullanicilar where id = _id;
$$;

-- KullanicilarInsertTransaction: every column of the row, in the row's order (the data layer
-- passes parameters by position); the id is given by the table and returned.
create or replace function fun_kullanicilar_insert(
    _id smallint, _kullanici_adi text, _kullanici_sifre text,
    _kullanici_tipi integer, _kullanici_aktif boolean,
    _user_session_key text, _last_active_date timestamp,
    _is_deleted boolean, _adi text, _soyadi text,
    _telefon text, _gsm text, _adres text,
    _fotograf text, _last_machine_name text)
returns table (id smallint)
language sql
as $$
    insert into ralsarel_tbl_kullanicilar (kullanici_adi, kullanici_sifre, kullanici_tipi, kullanici_aktif,
        user_session_key, last_active_date, is_deleted, adi, soyadi, telefon, gsm, adres, fotograf, last_machine_name)
    values (_kullanici_adi, coalesce(_kullanici_sifre, ''), coalesce(_kullanici_tipi, 0), coalesce(_kullanici_aktif, false),
        coalesce(_user_session_key, ''), coalesce(_last_active_date, now()), coalesce(_is_deleted, false),
        _adi, _soyadi, _telefon, _gsm, _adres, _fotograf, _last_machine_name)
    returning ralsarel_tbl_kullanicilar.id;
$$;

-- KullanicilarUpdateTransaction: every column of the row, in the row's order.
create or replace function fun_kullanicilar_update(
    _id smallint, _kullanici_adi text, _kullanici_sifre text, _kullanici_tipi integer,
    _kullanici_aktif boolean, _user_session_key text, _last_active_date timestamp,
    _is_deleted boolean, _adi text, _soyadi text, _telefon text, _gsm text, _adres text,
    _fotograf text, _last_machine_name text)
returns void
language sql
as $$
    update ralsarel_tbl_kullanicilar set
        kullanici_adi = _kullanici_adi, kullanici_sifre = coalesce(_kullanici_sifre, ''),
        kullanici_tipi = coalesce(_kullanici_tipi, 0), kullanici_aktif = coalesce(_kullanici_aktif, false),
        user_session_key = coalesce(_user_session_key, ''), last_active_date = coalesce(_last_active_date, now()),
        is_deleted = coalesce(_is_deleted, false), adi = _adi, soyadi = _soyadi, telefon = _telefon,
        gsm = _gsm, adres = _adres, fotograf = _fotograf, last_machine_name = _last_machine_name
    where id = _id;
$$;

-- KullanicilarDeleteTransaction: the id comes as text; without the permanent flag the row is
-- only marked deleted.
create or replace function fun_kullanicilar_delete(_id text, _delete_permenantly boolean default false)
returns void
language plpgsql
as $$
begin
    if _delete_permenantly then
        delete from ralsarel_tbl_kullanicilar where id = _id::smallint;
    else
        update ralsarel_tbl_kullanicilar set is_deleted = true where id = _id::smallint;
    end if;
end;
$$;

insert into ralsarel_tbl_kullanici_tipleri (id, isim, is_admin, can_delete)
values (1, 'Yönetici', true, false), (2, 'Personel', false, true)
on conflict (id) do nothing;
select setval(pg_get_serial_sequence('ralsarel_tbl_kullanici_tipleri', 'id'), 2);
