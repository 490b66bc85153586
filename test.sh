#!/bin/sh
# Builds the program, its stand-ins and the tests, then runs all tests under Mono (in Xvfb).
set -e
cd "$(dirname "$0")"
dotnet build src/DaldeVia.csproj
dotnet build tests/DaldeVia.Tests.csproj
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/DaldeVia.Tests.dll -noshadow
