#!/usr/bin/env bash
# Starts H1003MT on its own: the stand-in database if it is not running, then the program
# (under xvfb-run where there is no DISPLAY).
set -eu
cd "$(dirname "$0")"
bash stubs/setup.sh
dotnet build src/H1003MT.csproj -nologo -v q
cd src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then exec mono H1003MT.exe; else exec xvfb-run -a mono H1003MT.exe; fi
