#!/bin/sh
# Builds everything and runs the tests under Mono.
set -e
cd "$(dirname "$0")"
dotnet build tests/OpenTDv63.Tests/OpenTDv63.Tests.csproj -c Release -nologo -v q
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/OpenTDv63.Tests/bin/Release/net48/OpenTDv63.Tests.dll -noshadow "$@"
