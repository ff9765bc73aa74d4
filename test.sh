#!/usr/bin/env bash
# Builds the suite and runs every test under Mono, first installing the Debian packages it
# needs when they are missing and starting the PDF printer that Mono's printing needs.
set -euo pipefail
cd "$(dirname "$0")"

missing=()
for package in mono-complete xvfb xauth cups printer-driver-cups-pdf fonts-ipafont-gothic; do
  dpkg -s "$package" >/dev/null 2>&1 || missing+=("$package")
done
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends "${missing[@]}"
fi
scheduler_running() { [ "$(lpstat -r 2>/dev/null)" = "scheduler is running" ]; }
scheduler_running || cupsd
for _ in $(seq 40); do scheduler_running && break; sleep 0.5; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpoptions -d PDF >/dev/null

dotnet build Fendevio.slnx -nologo -v quiet
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
status=0
xvfb-run -a mono "$runner" tests/Fendevio.Tests/bin/Debug/net48/Fendevio.Tests.dll | tee /tmp/fendevio-xunit.log || status=$?
# The runner's totals, as the closing line "N passed, N failed, N skipped".
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/fendevio-xunit.log | tail -n 1 |
  awk -F'[:,] *' '{ print "xunit: " ($2 - $4 - $6 - $8) " passed, " ($4 + $6) " failed, " $8 " skipped" }'
exit "$status"
