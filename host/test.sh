#!/usr/bin/env bash
# Builds the solution, starts the SQL Server stand-in on a fresh database, runs the tests, stops
# the stand-in; the last line reads "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build OA.slnx -nologo -v q || exit 1
work=$(mktemp -d)
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 1433 "$work/oa.db" 003_DBUtility/schema.sql > "$work/sqlserver.log" 2>&1 &
stub=$!
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -parallel none -xml "$work/results.xml"
kill $stub
count() { grep -o "$1=\"[0-9]*\"" "$work/results.xml" | head -1 | grep -o '[0-9]*' || echo 0; }
passed=$(count passed); failed=$(( $(count failed) + $(count errors) ))
echo "$passed passed, $failed failed"
[ "$failed" = 0 ] && [ "$passed" -gt 0 ]
