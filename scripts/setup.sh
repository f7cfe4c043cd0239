#!/usr/bin/env bash
# Installs what a new machine lacks (Debian packages) and starts the services the tests need.
set -euo pipefail
need=()
command -v mono >/dev/null || need+=(mono-complete)
ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1 || need+=(postgresql)
command -v Xvfb >/dev/null || need+=(xvfb)
if ((${#need[@]})); then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
# PostgreSQL for the POS server and its tests: 127.0.0.1:5432, user postgres, password postgres.
ver=$(ls /etc/postgresql | sort -n | tail -1)
pg_ctlcluster "$ver" main status >/dev/null 2>&1 || pg_ctlcluster "$ver" main start
su postgres -c "psql -qc \"ALTER USER postgres PASSWORD 'postgres'\""
