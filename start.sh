#!/usr/bin/env bash
# Builds the program and starts it from its exe folder, with stubs/bin on PATH; under xvfb-run
# where there is no display.
set -e
cd "$(dirname "$0")"
root=$(pwd)
dotnet build src/AutoTool.csproj -v quiet -nologo
cd src/bin/Debug/net48
export PATH="$root/stubs/bin:$PATH" MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    exec mono AutoTool.exe
else
    exec xvfb-run -a mono AutoTool.exe
fi
