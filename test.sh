#!/usr/bin/env bash
# Builds everything, starts the API stand-in on 127.0.0.1, runs the tests under mono inside
# xvfb-run, and stops the stand-in. Needs mono-complete and xvfb (.ci/run installs them).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Evnelio.sln
port=${EVNELIO_PORT:-5080}
export EVNELIO_API_URL="http://127.0.0.1:$port/"
if (echo > "/dev/tcp/127.0.0.1/$port") 2>/dev/null; then echo "port $port is taken: stop what listens there or set EVNELIO_PORT"; exit 1; fi
dotnet stubs/ApiServer/bin/Debug/net10.0/ApiServer.dll --urls "http://127.0.0.1:$port" --Logging:LogLevel:Default=Warning &
stub=$!
trap 'kill $stub 2>/dev/null || true' EXIT
for _ in $(seq 100); do (echo > "/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done
kill -0 $stub || { echo "the API stand-in did not start on port $port"; exit 1; }
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
results=tests/Evnelio.Tests/bin/resultados.xml
status=0
xvfb-run -a mono "$runner" tests/Evnelio.Tests/bin/Debug/net48/Evnelio.Tests.dll -xml "$results" || status=$?
passed=$(grep -o 'passed="[0-9]*"' "$results" | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' "$results" | head -1 | tr -dc 0-9)
echo "tests: ${passed:-0} passed, ${failed:-0} failed"
exit "$status"
