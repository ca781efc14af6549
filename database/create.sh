#!/usr/bin/env bash
# Starts PostgreSQL on 127.0.0.1:5432 (user postgres, password postgres) if it is not running,
# and creates the database "ralsarel" anew from database/*.sql in name order, with Turkish case rules
# (ICU locale tr-TR: upper, lower and ilike take i/İ and ı/I as Turkish does).
set -euo pipefail
cd "$(dirname "$0")"
DB=${1:-ralsarel}
if ! pg_isready -h 127.0.0.1 -p 5432 -q; then
  ver=$(ls /usr/lib/postgresql | sort -n | tail -1)
  if ! pg_lsclusters -h | grep -q "^$ver main"; then pg_createcluster "$ver" main >/dev/null; fi
  pg_ctlcluster "$ver" main start
  for i in $(seq 1 30); do pg_isready -h 127.0.0.1 -p 5432 -q && break; sleep 1; done
fi
su postgres -c "psql -q -c \"alter user postgres password 'postgres'\""
export PGPASSWORD=postgres
psql -q -h 127.0.0.1 -U postgres -d postgres -c "drop database if exists $DB with (force)" \
  -c "create database $DB encoding 'UTF8' locale 'C.UTF-8' locale_provider icu icu_locale 'tr-TR' template template0"
for f in *.sql; do
  [ -e "$f" ] || continue
  psql -q -h 127.0.0.1 -U postgres -d "$DB" -v ON_ERROR_STOP=1 -f "$f" >/dev/null
done
echo "database $DB ready"
