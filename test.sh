#!/usr/bin/env bash
# Builds the suite and runs every test under Mono, first installing what it needs (setup.sh).
set -euo pipefail
cd "$(dirname "$0")"

bash setup.sh

dotnet build Fendevio.slnx -nologo -v quiet
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
status=0
xvfb-run -a mono "$runner" tests/Fendevio.Tests/bin/Debug/net48/Fendevio.Tests.dll | tee /tmp/fendevio-xunit.log || status=$?
# The runner's totals, as the closing line "N passed, N failed, N skipped".
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/fendevio-xunit.log | tail -n 1 |
  awk -F'[:,] *' '{ print "xunit: " ($2 - $4 - $6 - $8) " passed, " ($4 + $6) " failed, " $8 " skipped" }'
exit "$status"
