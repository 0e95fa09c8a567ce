#!/usr/bin/env bash
# Builds the solution and runs every test under mono.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Game.sln -nologo -v q
mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe tests/bin/Debug/net48/Tests.dll "$@"
