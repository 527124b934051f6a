#!/bin/bash
# Starts the SQL Server stand-in (idempotent): PostgreSQL, role/database, build, the stand-in on 127.0.0.1:1433.
# Pid: /tmp/sqlserver-standin.pid, log: /tmp/sqlserver-standin.log. Stop: kill "$(cat /tmp/sqlserver-standin.pid)".
# Load a T-SQL script (drops and recreates the schema): dotnet "$DIR/bin/Release/net10.0/SqlServerStandIn.dll" --load file.sql
set -e
DIR=$(cd "$(dirname "$0")" && pwd)
PIDFILE=/tmp/sqlserver-standin.pid
LOG=/tmp/sqlserver-standin.log
pg_ctlcluster 15 main start >/dev/null 2>&1 || service postgresql start >/dev/null 2>&1 || true
for i in $(seq 1 30); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
su postgres -c "psql -qtA" <<'SQL'
do $$ begin if not exists (select from pg_roles where rolname = 'grass') then create role grass login superuser password 'grass'; end if; end $$;
select 'create database grassplantinfo owner grass' where not exists (select from pg_database where datname = 'grassplantinfo')
\gexec
SQL
dotnet build -c Release -v q --nologo "$DIR/SqlServerStandIn.csproj" >/dev/null
if [ -f "$PIDFILE" ] && kill -0 "$(cat "$PIDFILE")" 2>/dev/null; then echo "stand-in already running (pid $(cat "$PIDFILE"))"; exit 0; fi
nohup dotnet "$DIR/bin/Release/net10.0/SqlServerStandIn.dll" "$@" >"$LOG" 2>&1 &
echo $! >"$PIDFILE"
for i in $(seq 1 60); do
  if (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then echo "stand-in listening on 127.0.0.1:1433 (pid $(cat "$PIDFILE"), log $LOG)"; exit 0; fi
  kill -0 "$(cat "$PIDFILE")" 2>/dev/null || break
  sleep 0.5
done
echo "stand-in did not start; see $LOG" >&2; exit 1
