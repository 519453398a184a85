#!/usr/bin/env bash
# Installs what is missing, starts the stand-ins, builds every part and runs all tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
. ./services.sh
dotnet build tests/Tests.csproj -c Release -nologo -v q
sed -i -e "s/Database=his;/Database=$DB_NAME;/" -e "s/\"SHA256:R5Plugin.dll\" value=\"[^\"]*\"/\"SHA256:R5Plugin.dll\" value=\"$(sha256sum tests/bin/Release/net48/ClassLibCommon.dll | cut -c1-64)\"/" tests/bin/Release/net48/Tests.dll.config
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
set +e
LC_ALL=zh_CN.GBK xvfb-run -a mono "$runner" tests/bin/Release/net48/Tests.dll -noshadow -parallel none "$@" | tee /tmp/xunit-$DB_NAME.log
rc=${PIPESTATUS[0]}
awk '/Tests  Total:/ { gsub(",", ""); print "Tests: " $3 - $5 - $7 - $9 " passed, " $5 + $7 " failed, " $9 " skipped" }' /tmp/xunit-$DB_NAME.log
exit $rc
