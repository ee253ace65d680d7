#!/bin/bash
# Installs what is missing, builds the program and runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"
bash setup.sh
dotnet build tests/Tests.csproj -c Release -v q -nologo
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
xvfb-run -a mono "$runner" tests/bin/Release/net48/Tests.dll -noshadow
