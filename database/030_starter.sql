-- What the starter (part 012) needs beyond 001_core.sql and 010_settings.sql.

-- The database settings page (DBAyarlari) tests and opens the connection as ralsarel_admin with
-- the product's fixed password token (Build.SetConnectionString); the role must exist and reach
-- the tables and functions.
do $$
begin
    if not exists (select 1 from pg_roles where rolname = 'ralsarel_admin') then
        create role ralsarel_admin login password 'DB_PASSWORD_PLACEHOLDER';
    end if;
end;
$$;
grant all on all tables in schema public to ralsarel_admin;
grant all on all sequences in schema public to ralsarel_admin;
grant all on all functions in schema public to ralsarel_admin;
alter default privileges in schema public grant all on tables to ralsarel_admin;
alter default privileges in schema public grant all on sequences to ralsarel_admin;
alter default privileges in schema public grant all on functions to ralsarel_admin;

-- Settings rows the starter reads and updates: the settings page counts the rows to tell a
-- RALSAREL database (at least one row); CheckKibrisSurum reads kibris_surum; the licence pages
-- read the RX portal login and UpdatePortalInfo updates it in place.
insert into ralsarel_sys_settings_keyvalue (key, value) values
    ('kibris_surum', 'false'),
    ('rx_portal_kullanici_adi', ''),
    ('rx_portal_sifre', '')
on conflict (key) do nothing;
