#!/usr/bin/env bash
# Builds the program, the unit stand-in and the tests, then runs the tests under Mono and Xvfb.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build stubs/UnitStub/UnitStub.csproj -nologo -v q || exit 1
dotnet build tests/Coriomax.Tests/Coriomax.Tests.csproj -nologo -v q || exit 1
gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl || exit 1

packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
LD_PRELOAD="$PWD/stubs/modemlines.so" xvfb-run -a mono "$runner" tests/Coriomax.Tests/bin/Debug/net48/Coriomax.Tests.dll -noshadow 2>&1 | tee /tmp/coriomax-tests.log
rc=${PIPESTATUS[0]}

summary=$(grep -E "Total: [0-9]+" /tmp/coriomax-tests.log | tail -1)
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$summary" ]; then
    echo "0 passed, 1 failed"
    exit 1
fi
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
exit $rc
