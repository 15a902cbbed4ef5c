#!/usr/bin/env bash
# Starts the site with host/start.sh (which builds) on a fresh database, runs the tests, stops the
# site; the last line reads "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
work=$(mktemp -d)
host/start.sh "$work/oa.db" || exit 1
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
mono --debug "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -parallel none -xml "$work/results.xml"
host/stop.sh
count() { grep -o "$1=\"[0-9]*\"" "$work/results.xml" | head -1 | grep -o '[0-9]*' || echo 0; }
passed=$(count passed); failed=$(( $(count failed) + $(count errors) ))
echo "$passed passed, $failed failed"
[ "$failed" = 0 ] && [ "$passed" -gt 0 ]
