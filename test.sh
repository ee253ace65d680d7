#!/bin/bash
# Installs what is missing, builds the program and runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"
bash setup.sh
dotnet build tests/Tests.csproj -c Release -v q -nologo
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
# A Russian program: Mono takes its culture (dates day first) from LANG.
export LANG=ru_RU.UTF-8
# The screen of the issue that asked for the reports menu to fit (1366×768).
xvfb-run -a -s "-screen 0 1366x768x24" mono "$runner" tests/bin/Release/net48/Tests.dll -noshadow
