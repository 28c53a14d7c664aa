#!/usr/bin/env bash
# Builds everything and runs the xunit tests under Mono (and Xvfb, for the screens).
# Needs the database of scripts/db-setup.sh.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build iPosReportPivotGrid.slnx -c Release -v q -nologo
out=tests/bin/Release/net48
cp -n ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* "$out"/ 2>/dev/null || true
export MONO_IOMAP=all
cd "$out"
rc=0
xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe Tests.dll -noshadow "$@" | tee /tmp/xunit.out || rc=$?
# the closing line: N passed, N failed
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/xunit.out |
  awk '{print "Tests: " ($1-$2-$3-$4) " passed, " ($2+$3) " failed, " $4 " skipped"}'
exit $rc
