#!/usr/bin/env bash
# Starts the program with the stand-ins of stubs/: MariaDB and the SQL Server stand-in (db/schema.sql
# loaded into an empty database), the grader-server stand-in (server 1 on COM5 with graders 2-9, a
# scanner on COM7) and the program under Mono, in xvfb-run when there is no screen.
#   ./run.sh          start (Ctrl+C, or closing the main window, stops the program)
#   ./run.sh stop     stop the stand-ins
# A tag read or a scanned code is given to the grader-server stand-in through its control pipe:
#   echo "tag 2 00ABCD" > /tmp/priroza/graders.in      echo "scan 7 0020012612140001" > /tmp/priroza/graders.in
set -e
root=$(cd "$(dirname "$0")" && pwd)
state=${PRIROZA_STATE:-/tmp/priroza}
export PRIROZA_STATE=$state
if [ "$1" = stop ]; then
  [ -f "$state/graders.pid" ] && kill "$(cat "$state/graders.pid")" 2>/dev/null || true
  "$root/stubs/SqlServer/start.sh" stop
  exit 0
fi
mkdir -p "$state"
for p in mono xvfb-run gcc; do command -v $p >/dev/null || NEED=1; done
if [ -n "$NEED" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel xvfb gcc >/dev/null
fi
dotnet build "$root/src/PriroZa.csproj" -v q -nologo >/dev/null
bin="$root/src/bin/Debug/net48"
"$root/stubs/SqlServer/start.sh"
gcc -shared -fPIC -o "$state/ptyshim.so" "$root/stubs/GraderServer/ptyshim.c" -ldl
if ! { [ -f "$state/graders.pid" ] && kill -0 "$(cat "$state/graders.pid")" 2>/dev/null; }; then
  dotnet build "$root/stubs/GraderServer/GraderServer.csproj" -o "$state/graderserver" -v q -nologo >/dev/null
  [ -p "$state/graders.in" ] || mkfifo "$state/graders.in"
  nohup dotnet "$state/graderserver/GraderServerStandIn.dll" --dir "$bin" --server 1:5:2-9 --scanner 7 \
    --control "$state/graders.in" < /dev/null > "$state/graders.log" 2>&1 &
  echo $! > "$state/graders.pid"
  sleep 2
fi
cd "$bin"
export MONO_IOMAP=all LD_PRELOAD="$state/ptyshim.so"
if [ -n "$DISPLAY" ]; then exec mono PriroZa.exe; else exec xvfb-run -a -s "-screen 0 1280x900x24" mono PriroZa.exe; fi
