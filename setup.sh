#!/usr/bin/env bash
# Installs the Debian packages the suite needs when they are missing, and starts CUPS with a PDF
# printer as the default (Mono's printing needs an installed printer; pages land in ~/PDF).
set -euo pipefail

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
