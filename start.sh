#!/bin/bash
# Starts the program (builds it first where it is not built yet).
# On a machine without a display: xvfb-run -a bash start.sh
set -e
cd "$(dirname "$0")"
bash setup.sh
exe=src/bin/Release/net48/IS.DaldeNia.UI.Registration.exe
[ -f "$exe" ] || dotnet build src/IS.DaldeNia.UI.Registration.csproj -c Release -v q -nologo
export MONO_IOMAP=all
# A Russian program: Mono takes its culture (dates day first) from LANG.
export LANG=ru_RU.UTF-8
exec mono "$exe" "$@"
