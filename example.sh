#!/usr/bin/env bash
# Starts the example with what it needs: the database (kept between runs, so rows inserted by hand
# stay), the FTP and web servers and the insurer stand-in; then runs it with the given arguments.
set -euo pipefail
cd "$(dirname "$0")"
DB_NAME=his_example KEEP_DB=1 . ./services.sh
dotnet build example/Example.csproj -c Release -nologo -v q >&2
dotnet build Insure/Insure.csproj -c Release -nologo -v q >&2
# The insurance plug-in is served as the HIS serves plug-ins; the insurer stand-in is found on the library path.
mkdir -p "$WEB_ROOT/qhdinf" /tmp/his-example
cp Insure/bin/Release/net48/Insure.dll "$WEB_ROOT/qhdinf/"
sed -i "s/\"SHA256:Insure.dll\" value=\"[^\"]*\"/\"SHA256:Insure.dll\" value=\"$(sha256sum "$WEB_ROOT/qhdinf/Insure.dll" | cut -c1-64)\"/" example/bin/Release/net48/Example.exe.config
here=$PWD
cd /tmp/his-example
rm -f 'C:\HISC\DLL\Insure.dll'
LD_LIBRARY_PATH="$here/Insure/bin/Release/net48" xvfb-run -a mono "$here/example/bin/Release/net48/Example.exe" "$@"
