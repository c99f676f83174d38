#!/usr/bin/env bash
# Starts every stand-in of stubs/ for a program folder: installs what a new machine lacks (Mono, Xvfb,
# gcc, MariaDB), the SQL Server stand-in with db/schema.sql (SqlServer/start.sh), the modem-line shim
# for Mono's SerialPort, and the grader-server stand-in with server 1 on COM5 (graders 2-9) and a
# scanner on COM7 (registered in dbo.barcode_scanners), linked in that folder and fed with the lines
# appended to $PRIROZA_STATE/graders.in.
#   stubs/start.sh <program folder>        stubs/start.sh stop
set -e
here=$(cd "$(dirname "$0")" && pwd)
state=${PRIROZA_STATE:-/tmp/priroza}
export PRIROZA_STATE=$state
if [ "$1" = stop ]; then
  [ -f "$state/graders.pid" ] && kill "$(cat "$state/graders.pid")" 2>/dev/null || true
  "$here/SqlServer/start.sh" stop
  exit 0
fi
dir=$(cd "$1" && pwd)
mkdir -p "$state"
for p in mono xvfb-run gcc mariadbd; do command -v $p >/dev/null || need=1; done
if [ -n "$need" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel xvfb gcc mariadb-server >/dev/null
fi
"$here/SqlServer/start.sh"
# The scanner on COM7 is registered as scanner 1, as an installer would, while no scanner is.
mariadb --socket="$state/mysql.sock" dbo -e "INSERT INTO barcode_scanners (barcode_scanner_id, comport, barcode_scanner_type_id, description)
  SELECT 1, 7, 1, 'Barcode scanner' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM barcode_scanners)"
gcc -shared -fPIC -o "$state/ptyshim.so" "$here/GraderServer/ptyshim.c" -ldl
[ -f "$state/graders.pid" ] && kill "$(cat "$state/graders.pid")" 2>/dev/null && sleep 0.5 || true
dotnet build "$here/GraderServer/GraderServer.csproj" -o "$state/graderserver" -v q -nologo >/dev/null
nohup dotnet "$state/graderserver/GraderServerStandIn.dll" --dir "$dir" --server 1:5:2-9 --scanner 7 \
  --control "$state/graders.in" < /dev/null > "$state/graders.log" 2>&1 &
echo $! > "$state/graders.pid"
for i in $(seq 1 40); do [ -e "$dir/COM7" ] && break; sleep 0.25; done
echo "Grader-server stand-in: COM5 (graders 2-9) and scanner COM7 in $dir"
