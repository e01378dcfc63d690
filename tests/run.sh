#!/usr/bin/env bash
# Builds the program and its tests and runs them under Xvfb, against the stand-ins that
# "bash stubs/start.sh" starts.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/program.Tests -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
MONO_IOMAP=all LANG=pl_PL.UTF-8 xvfb-run -a -s "-screen 0 1280x1024x24" \
    mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/program.Tests/bin/Debug/program.Tests.dll "$@"
