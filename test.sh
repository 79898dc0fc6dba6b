#!/bin/bash
# The project's one test command: installs what is missing on a Debian machine, starts
# PostgreSQL with AuditaNET's role and database, builds, and runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"

missing=""
for package in mono-complete xvfb xauth openbox xdotool postgresql; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi

pg_ctlcluster 15 main start 2>/dev/null || true
sql() { su postgres -c "psql -tAc \"$1\""; }
[ "$(sql "SELECT 1 FROM pg_roles WHERE rolname='auditanet'")" = 1 ] || sql "CREATE ROLE auditanet LOGIN PASSWORD 'auditanet'"
[ "$(sql "SELECT 1 FROM pg_database WHERE datname='auditanet'")" = 1 ] || sql "CREATE DATABASE auditanet OWNER auditanet"

# The programs' paths use backslashes (Log\, \Temp\): Mono maps them.
export MONO_IOMAP=all
dotnet build Enterprise.sln
# A window manager, so that minimizing a window works as on a desktop.
xvfb-run -a bash -c 'openbox & dotnet test Enterprise.sln --no-build'
