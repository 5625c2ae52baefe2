#!/bin/bash
# Starts the stand-in HRD logbook: PostgreSQL with the database hrdlog (user hrd, password hrd)
# made from hrd.sql, and the ODBC data source HRD_Logbook (odbc.ini) in /etc/odbc.ini. Run as root.
set -e
here=$(cd "$(dirname "$0")" && pwd)
pg_ctlcluster 15 main start >/dev/null 2>&1 || pg_ctlcluster 15 main status >/dev/null
cd /tmp
su postgres -c "psql -qtc \"SELECT 1 FROM pg_roles WHERE rolname='hrd'\"" | grep -q 1 \
    || su postgres -c "psql -qc \"CREATE ROLE hrd LOGIN PASSWORD 'hrd'\""
su postgres -c "psql -qtc \"SELECT 1 FROM pg_database WHERE datname='hrdlog'\"" | grep -q 1 \
    || su postgres -c "createdb -O hrd hrdlog"
PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=hrd psql -q -h 127.0.0.1 -U hrd -d hrdlog -f "$here/hrd.sql"
grep -q '^\[HRD_Logbook\]' /etc/odbc.ini 2>/dev/null || cat "$here/odbc.ini" >> /etc/odbc.ini
