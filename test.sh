#!/usr/bin/env bash
# Builds the program and its tests, starts the stand-ins the tests need (stubs/start.sh) and runs the
# tests under Mono in xvfb-run. Arguments go to dotnet test (for example --filter RS232Tests).
set -e
root=$(cd "$(dirname "$0")" && pwd)
export PRIROZA_STATE=${PRIROZA_STATE:-/tmp/priroza}
command -v mono >/dev/null || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel xvfb >/dev/null; }
dotnet build "$root/tests/PriroZa.Tests.csproj" -v q -nologo
"$root/stubs/start.sh" "$root/tests/bin/Debug/net48"
export MONO_IOMAP=all
LD_PRELOAD="$PRIROZA_STATE/ptyshim.so" xvfb-run -a dotnet test "$root/tests/PriroZa.Tests.csproj" --no-build "$@"
