#!/usr/bin/env bash
# Starts the SQL Server stand-in (stands in for Microsoft SQL Server): installs and starts PostgreSQL 15 from Debian
# where it is missing, gives the postgres role the password of SqlServerStandIn.exe.config, builds the stand-in if
# needed and starts it in the background on the address and port of its settings (127.0.0.1:14330).
# Usage: bash stubs/SqlServer/start.sh [--postgres-only]
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
export DEBIAN_FRONTEND=noninteractive
if [ ! -x /usr/lib/postgresql/15/bin/postgres ]; then
  apt-get update -qq
  apt-get install -y -qq postgresql >/dev/null
fi
pg_lsclusters -h | grep -q '^15 \+main' || pg_createcluster 15 main >/dev/null
pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start
for i in $(seq 1 50); do su postgres -c "psql -qAtc 'select 1'" >/dev/null 2>&1 && break; sleep 0.2; done
su postgres -c "psql -qc \"ALTER USER postgres PASSWORD 'postgres'\"" >/dev/null
# A company database's schema (over 300 tables with their keys) is made in one transaction, several at once in the
# tests: PostgreSQL's default of 64 locks per transaction runs out ("out of shared memory").
if [ "$(su postgres -c "psql -qAtc 'show max_locks_per_transaction'")" -lt 256 ]; then
  su postgres -c "psql -qc 'ALTER SYSTEM SET max_locks_per_transaction = 256'" >/dev/null
  pg_ctlcluster 15 main restart
  for i in $(seq 1 50); do su postgres -c "psql -qAtc 'select 1'" >/dev/null 2>&1 && break; sleep 0.2; done
fi
# The stand-in's store is scratch work (the tests make and drop a company database each): commits are not forced to
# disk, which a test run would otherwise wait on at every one.
if [ "$(su postgres -c "psql -qAtc 'show fsync'")" = on ]; then
  su postgres -c "psql -qc 'ALTER SYSTEM SET fsync = off' -c 'ALTER SYSTEM SET synchronous_commit = off'" >/dev/null
  su postgres -c "psql -qAtc 'select pg_reload_conf()'" >/dev/null
fi
[ "${1:-}" = "--postgres-only" ] && exit 0

exe="$here/bin/Debug/SqlServerStandIn.exe"
[ -f "$exe" ] || dotnet build "$here/SqlServerStandIn.csproj" -nologo -v:q
port=$(sed -n 's/.*key="Port" value="\([0-9]*\)".*/\1/p' "$exe.config")
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
if ! listening; then
  # Run a copy, so that a later build of the solution does not overwrite the running exe.
  run="${TMPDIR:-/tmp}/sqlserver-standin"
  rm -rf "$run" && mkdir -p "$run" && cp -r "$here/bin/Debug/." "$run/"
  nohup mono "$run/SqlServerStandIn.exe" > "${TMPDIR:-/tmp}/sqlserver-standin.log" 2>&1 &
  for i in $(seq 1 100); do listening && break; sleep 0.2; done
  listening || { cat "${TMPDIR:-/tmp}/sqlserver-standin.log" >&2; exit 1; }
fi
echo "SQL Server stand-in on 127.0.0.1,$port"
