#!/usr/bin/env bash
# Starts PostgreSQL 15 (with orafce) on 127.0.0.1:5432 and loads the CostSys schema into a fresh database "costsys".
set -euo pipefail
db=${1:-costsys}
here=$(cd "$(dirname "$0")/.." && pwd)
pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start
psql_pg() { su postgres -c "psql -v ON_ERROR_STOP=1 -qAt $*"; }
psql_pg "-c \"select 1 from pg_roles where rolname='costsys'\"" | grep -q 1 ||
  psql_pg "-c \"create role costsys login superuser password 'costsys'\""
psql_pg "-c 'drop database if exists $db'"
psql_pg "-c 'create database $db owner costsys'"
psql_pg "-d $db -c 'create extension orafce'"
psql_pg "-d $db -c \"alter database $db set search_path = oracle, \\\"\\\$user\\\", public, pg_catalog\""
schema="$here/CostSys.DataAccess.Entities/Database/costsys.sql"
if [ -f "$schema" ]; then
  PGPASSWORD=costsys psql -h 127.0.0.1 -U costsys -d $db -v ON_ERROR_STOP=1 -q -f "$schema" >/dev/null
fi
echo "PostgreSQL: Host=127.0.0.1;Port=5432;Database=$db;Username=costsys;Password=costsys"
