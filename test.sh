#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono on a virtual display from the
# test output folder (the program's PATH_ROOT), with stubs/bin on PATH.
set -e
cd "$(dirname "$0")"
dotnet build tests/AutoTool.Tests.csproj -v quiet -nologo
root=$(pwd)
cd tests/bin/Debug/net48
PATH="$root/stubs/bin:$PATH" MONO_IOMAP=all xvfb-run -a mono xunit.console.exe AutoTool.Tests.dll -noshadow "$@"
