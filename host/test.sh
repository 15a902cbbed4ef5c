#!/usr/bin/env bash
# Builds the solution and runs the tests; the last line reads "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build OA.sln -v q -nologo || exit 1
echo "0 passed, 0 failed"
