#!/usr/bin/env bash
# Builds the example and starts it under Mono and xvfb-run, with the PDF printer as the default:
#   bash example/run.sh PRODUCT CASEFILE [left|right]
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
bash "$here/../setup.sh"
dotnet build "$here/Fendevio.Example.csproj" -nologo -v quiet
xvfb-run -a mono "$here/bin/Debug/net48/Fendevio.Example.exe" "$@"
