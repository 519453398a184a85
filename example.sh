#!/usr/bin/env bash
# Starts the example with what it needs: the database (kept between runs, so rows inserted by hand
# stay), the FTP and web servers and the insurer stand-in; then runs it with the given arguments.
set -euo pipefail
cd "$(dirname "$0")"
DB_NAME=his_example KEEP_DB=1 . ./services.sh
dotnet build example/Example.csproj -c Release -nologo -v q >&2
xvfb-run -a mono example/bin/Release/net48/Example.exe "$@"
