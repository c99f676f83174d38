#!/usr/bin/env bash
# Part of the SQL Server stand-in: starts MariaDB in a data folder of its own (loopback only, sql_mode
# MSSQL, lower_case_table_names=1) and the TDS listener on 127.0.0.1:1433, which loads db/schema.sql
# into the empty database. Usage: stubs/SqlServer/start.sh [state-folder]   (stop: start.sh stop)
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
state=${PRIROZA_STATE:-/tmp/priroza}
if [ "$1" = stop ]; then
  [ -f "$state/sqlserver.pid" ] && kill "$(cat "$state/sqlserver.pid")" 2>/dev/null || true
  [ -f "$state/mariadb.pid" ] && kill "$(cat "$state/mariadb.pid")" 2>/dev/null || true
  exit 0
fi
[ -n "$1" ] && state=$1
mkdir -p "$state"
if ! command -v mariadbd >/dev/null; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
fi
if [ ! -d "$state/mysql/mysql" ]; then
  mariadb-install-db --user=root --datadir="$state/mysql" --auth-root-authentication-method=normal >/dev/null
fi
if ! mariadb-admin --socket="$state/mysql.sock" ping >/dev/null 2>&1; then
  mariadbd --user=root --datadir="$state/mysql" --socket="$state/mysql.sock" --pid-file="$state/mariadb.pid" \
    --port=3307 --bind-address=127.0.0.1 --skip-grant-tables --lower-case-table-names=1 \
    --sql-mode=MSSQL,NO_AUTO_VALUE_ON_ZERO --log-error="$state/mariadb.log" &
  for i in $(seq 1 60); do mariadb-admin --socket="$state/mysql.sock" ping >/dev/null 2>&1 && break; sleep 0.5; done
fi
mariadb --socket="$state/mysql.sock" -e "CREATE DATABASE IF NOT EXISTS dbo"
if ! (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
  dotnet build "$here/SqlServer.csproj" -o "$state/sqlserver" -v q -nologo >/dev/null
  nohup dotnet "$state/sqlserver/SqlServerStandIn.dll" --port 1433 --schema "$root/db/schema.sql" \
    --mysql "Server=127.0.0.1;Port=3307;Database=dbo;User ID=root;AllowUserVariables=true;Pooling=true" \
    > "$state/sqlserver.log" 2>&1 &
  echo $! > "$state/sqlserver.pid"
  for i in $(seq 1 120); do (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.5; done
  (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null || { cat "$state/sqlserver.log"; exit 1; }
fi
echo "SQL Server stand-in on 127.0.0.1:1433 (MariaDB data in $state/mysql)"
