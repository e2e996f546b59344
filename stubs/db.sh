#!/bin/bash
# Stand-in for the SQL Server: starts the local PostgreSQL cluster and creates the database "Lyyenroll" afresh
# from stubs/lyyenroll.sql, owned by the role that src/App.config's connection string uses.
set -e
cd "$(dirname "$0")"
version=$(ls /usr/lib/postgresql | sort -n | tail -1)
pg_ctlcluster "$version" main status > /dev/null || pg_ctlcluster "$version" main start
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 <<'SQL'
DROP DATABASE IF EXISTS "Lyyenroll" WITH (FORCE);
DROP ROLE IF EXISTS lyyenroll;
CREATE ROLE lyyenroll LOGIN PASSWORD 'lyyenroll';
CREATE DATABASE "Lyyenroll" OWNER lyyenroll ENCODING 'UTF8' TEMPLATE template0;
SQL
PGPASSWORD=lyyenroll psql -q -v ON_ERROR_STOP=1 -h localhost -U lyyenroll -d Lyyenroll -f lyyenroll.sql
