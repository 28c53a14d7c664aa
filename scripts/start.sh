#!/usr/bin/env bash
# Builds and starts the program under Mono (MONO_IOMAP=all for its backslash paths);
# under Xvfb when there is no display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build 008_iPosReportPivotGrid/iPosReportPivotGrid.csproj -c Release -v q -nologo
export MONO_IOMAP=all
cd 008_iPosReportPivotGrid/bin/Release/net48
if [ -n "${DISPLAY:-}" ]; then exec mono iPosReportPivotGrid.exe; fi
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono iPosReportPivotGrid.exe
