#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, runs the tests under Mono on a virtual display
# and ends with the line "N passed, N failed". Exits non-zero on a failure.
set -uo pipefail
cd "$(dirname "$0")/.."
bash stubs/HidBootloader/build.sh || exit 1
dotnet build tests/RENDARENProject.Tests/RENDARENProject.Tests.csproj -c Release -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages -l | sed "s/^global-packages: //")
runner="${packages%/}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
MONO_IOMAP=all timeout 1200 xvfb-run -a mono "$runner" tests/RENDARENProject.Tests/bin/Release/net48/RENDARENProject.Tests.dll -noshadow -noappdomain -parallel none 2>&1 | tee "$log"
summary=$(grep -oE "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$log" | tail -1)
rm -f "$log"
if [ -z "$summary" ]; then
  echo "0 passed, 1 failed"
  exit 1
fi
read -r total errors failed skipped <<<"$(echo "$summary" | grep -oE "[0-9]+" | tr '\n' ' ')"
passed=$((total - errors - failed - skipped))
echo "$passed passed, $((failed + errors)) failed"
[ $((failed + errors)) -eq 0 ] && [ "$passed" -gt 0 ]
