-- EczaneAyarlari.Kaydet: the two arrays go pairwise; a key already stored gets the new value,
-- a new key is added.
create or replace function fun_ayarlar_kaydet(_ayarlar_key_list text[], _ayarlar_value_list text[])
returns void
language plpgsql
as $$
begin
    insert into ralsarel_sys_settings_keyvalue (key, value)
    select k.key, k.value
    from unnest(_ayarlar_key_list, _ayarlar_value_list) as k(key, value)
    on conflict (key) do update set value = excluded.value;
end;
$$;
