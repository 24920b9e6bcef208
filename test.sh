#!/usr/bin/env bash
# Builds, starts PostgreSQL with a new database and the web server, runs the xunit tests under Mono,
# then stops what it started.
set -eu
cd "$(dirname "$0")"
dotnet build SL_RadCoverFlow.sln

cluster=$(pg_lsclusters -h | awk 'NR == 1 { print $1 " " $2 }')
started=
server=
stop() {
    [ -z "$server" ] || kill "$server"
    [ -z "$started" ] || pg_ctlcluster $cluster stop
}
trap stop EXIT
if ! pg_lsclusters -h | grep -q online; then
    pg_ctlcluster $cluster start
    started=1
fi
su postgres -c "psql -v ON_ERROR_STOP=1" <<'SQL'
DROP DATABASE IF EXISTS "MyDataBase";
DROP ROLE IF EXISTS sl_radcoverflow;
CREATE ROLE sl_radcoverflow LOGIN PASSWORD 'sl_radcoverflow';
CREATE DATABASE "MyDataBase" OWNER sl_radcoverflow;
SQL
PGPASSWORD=sl_radcoverflow psql -v ON_ERROR_STOP=1 -h 127.0.0.1 -U sl_radcoverflow -d MyDataBase -f SL_RadCoverFlow.Web/App_Data/MyDataBase.sql

bash SL_RadCoverFlow.Web/serve.sh &
server=$!
for i in $(seq 60); do
    curl -sf http://127.0.0.1:8080/SL_RadCoverFlow-Web-MyDataBaseDomainService.svc/GetCustomers > /dev/null && break
    sleep 1
done

mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
    tests/bin/Debug/net48/SL_RadCoverFlow.Tests.dll -noshadow
