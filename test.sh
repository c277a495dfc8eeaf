#!/usr/bin/env bash
# Builds everything, starts the SQL Server stand-in on fresh sample data, runs the tests under
# Mono and Xvfb, and stops the stand-in.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Syvetix.sln -nologo -v q
export STANDIN_PORT="${STANDIN_PORT:-14340}" STANDIN_MARIADB_PORT="${STANDIN_MARIADB_PORT:-14341}"
export STANDIN_DATA="$(mktemp -d)/standin" LANG=en_US.UTF-8
dotnet stubs/sqlserver/bin/Debug/net10.0/SqlServerStandIn.dll > "$STANDIN_DATA.log" 2>&1 &
standin=$!
trap 'kill $standin 2>/dev/null; wait $standin 2>/dev/null || true' EXIT
until grep -q listening "$STANDIN_DATA.log"; do
  kill -0 $standin 2>/dev/null || { cat "$STANDIN_DATA.log"; exit 1; }
  sleep 1
done
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Syvetix.Tests.dll -noshadow -parallel none "$@"
