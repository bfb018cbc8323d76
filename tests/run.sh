#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, runs the tests under Xvfb and ends with
# "N passed, F failed"; exits non-zero on a failure.
set -u
cd "$(dirname "$0")/.."
dotnet build tests/VisulogWeb.Tests/VisulogWeb.Tests.csproj -nologo -v q || exit 1
out=$(mktemp)
# The program's settings go to a folder of the run's own
export XDG_DATA_HOME=$(mktemp -d) XDG_CONFIG_HOME=$(mktemp -d)
xvfb-run -a -s "-screen 0 1280x1024x24" mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
	tests/VisulogWeb.Tests/bin/Debug/net48/VisulogWeb.Tests.dll -noshadow -parallel none 2>&1 | tee "$out"
line=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" "$out" | tail -1)
rm -f "$out"
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
[ -n "$line" ] || { echo "0 passed, 1 failed"; exit 1; }
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
