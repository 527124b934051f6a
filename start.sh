#!/usr/bin/env bash
# Starts the admin site at http://127.0.0.1:8080/ with what it needs from stubs/:
# PostgreSQL and the SQL Server stand-in (schema loaded into an empty database), then the site
# under fastcgi-mono-server4 behind nginx.   ./start.sh stop   stops the site and the stand-in.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
SITE=${SITE_DIR:-$ROOT/site}
PORT=${SITE_PORT:-8080}
RUN=/tmp/grassplantinfo-$PORT
mkdir -p $RUN

stop_site() {
    local nginx_pid=$(cat $RUN/nginx.pid 2>/dev/null)
    [ -n "$nginx_pid" ] && kill "$nginx_pid" 2>/dev/null || true
    pkill -f "fastcgi-mono-server4.exe.*$RUN/fastcgi.sock" 2>/dev/null || true
    for i in $(seq 1 50); do
        pgrep -f "fastcgi-mono-server4.exe.*$RUN/fastcgi.sock" >/dev/null || { [ -n "$nginx_pid" ] && kill -0 "$nginx_pid" 2>/dev/null; } || break
        sleep 0.2
    done
    rm -f $RUN/fastcgi.sock $RUN/nginx.pid
}

if [ "${1:-}" = "stop" ]; then
    stop_site
    [ -f /tmp/sqlserver-standin.pid ] && kill "$(cat /tmp/sqlserver-standin.pid)" 2>/dev/null || true
    exit 0
fi

# The database: PostgreSQL, the stand-in on 127.0.0.1:1433, and the schema script
# (SKIP_DB=1 keeps a database that is already running).
if [ "${SKIP_DB:-0}" != 1 ]; then
    bash stubs/SqlServerStandIn/start.sh
    dotnet stubs/SqlServerStandIn/bin/Release/net10.0/SqlServerStandIn.dll --load GrassPlantInfo.DataAccess/sql/GrassPlantInfo.sql
fi

# The site: build, then lay out bin/, Views/, Scripts/, map/, Global.asax and Web.config.
dotnet build GrassPlantInfo.Admin/GrassPlantInfo.Admin.csproj -nologo -v q
rm -rf "$SITE"; mkdir -p "$SITE/bin"
cp -r GrassPlantInfo.Admin/bin/Debug/net48/*.dll "$SITE/bin/"
cp -r GrassPlantInfo.Admin/Views GrassPlantInfo.Admin/Scripts GrassPlantInfo.Admin/Global.asax GrassPlantInfo.Admin/Web.config "$SITE/"
[ -d GrassPlantInfo.Admin/map ] && cp -r GrassPlantInfo.Admin/map "$SITE/"

stop_site
export MONO_IOMAP=all
# Mono's OleDb stub (the Excel import's reader) throws from OleDbConnection's finalizer; the legacy
# unhandled-exception policy keeps that from ending the site. Mono reads it from the host's own
# .exe.config, so the host runs from $RUN with one.
cp -L --remove-destination /usr/lib/mono/4.5/fastcgi-mono-server4.exe $RUN/
cat > $RUN/fastcgi-mono-server4.exe.config <<CONF
<?xml version="1.0" encoding="utf-8"?>
<configuration>
    <dllmap dll="fpm_helper" target="libfpm_helper.so"/>
    <runtime><legacyUnhandledExceptionPolicy enabled="true" /></runtime>
</configuration>
CONF
nohup mono $RUN/fastcgi-mono-server4.exe /applications=/:"$SITE" /socket=unix:$RUN/fastcgi.sock /printlog=false > $RUN/fastcgi.log 2>&1 &
cat > $RUN/nginx.conf <<CONF
user root;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
    access_log off;
    client_max_body_size 20m;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE;
        location / {
            fastcgi_pass unix:$RUN/fastcgi.sock;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
nginx -c $RUN/nginx.conf
for i in $(seq 1 60); do
    curl -sf -o /dev/null http://127.0.0.1:$PORT/ && break
    sleep 1
done
echo "site: http://127.0.0.1:$PORT/ (stop: ./start.sh stop)"
