#!/bin/bash
# Installs (if missing) and starts PostgreSQL, creates role and database emr (owner emr), applies schema.sql
# beside this script as role emr. Run as root on Debian; safe to run again.
set -e
cd "$(dirname "$0")"
if ! dpkg -s postgresql >/dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
service postgresql start
until pg_isready -h 127.0.0.1 -q; do sleep 1; done
admin() { runuser -u postgres -- psql -tAc "$1"; }
[ "$(admin "SELECT 1 FROM pg_roles WHERE rolname = 'emr'")" = 1 ] || admin "CREATE ROLE emr LOGIN PASSWORD 'emr'"
[ "$(admin "SELECT 1 FROM pg_database WHERE datname = 'emr'")" = 1 ] || admin "CREATE DATABASE emr OWNER emr"
PGPASSWORD=emr PGOPTIONS=--client-min-messages=warning psql -h 127.0.0.1 -U emr -d emr -v ON_ERROR_STOP=1 -q -f schema.sql
