#!/usr/bin/env bash
# Stand-in for the faculty's SQL Server: starts the machine's PostgreSQL cluster if it is down,
# makes the role and the database that src/App.config names if they are missing, and loads
# src/schema.sql anew into schema dbo. With --sample it also loads stubs/sample.sql, a few rows
# for trying the program by hand. Run it as root.
set -euo pipefail
cd "$(dirname "$0")/.."
conexion=$(grep -o 'connectionString="[^"]*"' src/App.config)
valor() { echo "$conexion" | sed -n "s/.*$1=\([^;\"]*\).*/\1/p"; }
base=$(valor Database); usuario=$(valor Username); clave=$(valor Password)
read -r version cluster _ estado _ < <(pg_lsclusters -h | head -n 1)
[ "$estado" = online ] || pg_ctlcluster "$version" "$cluster" start
psql_postgres() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtA "$@"; }
[ -n "$(psql_postgres -c "SELECT 1 FROM pg_roles WHERE rolname = '$usuario'")" ] || psql_postgres -c "CREATE ROLE $usuario LOGIN PASSWORD '$clave'"
[ -n "$(psql_postgres -c "SELECT 1 FROM pg_database WHERE datname = '$base'")" ] || psql_postgres -c "CREATE DATABASE $base OWNER $usuario"
export PGPASSWORD="$clave"
carga() { psql -v ON_ERROR_STOP=1 -q -h localhost -U "$usuario" -d "$base" "$@"; }
carga -c "DROP SCHEMA IF EXISTS dbo CASCADE; CREATE SCHEMA dbo;" -f src/schema.sql
[ "${1:-}" != --sample ] || carga -f stubs/sample.sql
