#!/usr/bin/env bash
# Builds the solution and runs every test under mono, closing with "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Game.sln -nologo -v q
log=$(mktemp)
status=0
mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe tests/bin/Debug/net48/Tests.dll "$@" | tee "$log" || status=$?
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" |
  awk '{ printf "%d passed, %d failed, %d skipped\n", $1 - $2 - $3 - $4, $2 + $3, $4 }'
rm -f "$log"
exit $status
