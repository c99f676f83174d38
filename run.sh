#!/usr/bin/env bash
# Starts the program with the stand-ins of stubs/ (stubs/start.sh): the SQL Server stand-in over
# MariaDB, the grader-server stand-in and the modem-line shim, and the program under Mono, in
# xvfb-run when there is no screen. Closing the main window ends the program; ./run.sh stop stops
# the stand-ins.
set -e
root=$(cd "$(dirname "$0")" && pwd)
export PRIROZA_STATE=${PRIROZA_STATE:-/tmp/priroza}
if [ "$1" = stop ]; then exec "$root/stubs/start.sh" stop; fi
command -v mono >/dev/null || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel xvfb >/dev/null; }
dotnet build "$root/src/PriroZa.csproj" -v q -nologo >/dev/null
bin="$root/src/bin/Debug/net48"
"$root/stubs/start.sh" "$bin"
cd "$bin"
export MONO_IOMAP=all LD_PRELOAD="$PRIROZA_STATE/ptyshim.so"
if [ -n "$DISPLAY" ]; then exec mono PriroZa.exe; else exec xvfb-run -a -s "-screen 0 1280x900x24" mono PriroZa.exe; fi
