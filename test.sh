#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono (the README's test command).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Teldalia.sln -nologo -v q -clp:NoSummary
runner="$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -1)"
xvfb-run -a mono "$runner" tests/Teldalia.Tests/bin/Debug/net48/Teldalia.Tests.dll -noshadow -verbose
