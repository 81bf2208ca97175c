#!/usr/bin/env bash
# Builds the program and its tests, starts the simulated devices, runs every test under Mono and Xvfb,
# and ends with the line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Ralnelix.Tests -c Release -nologo -v q || exit 1
export DEVSIM_STATE="$(mktemp -d)" XDG_CONFIG_HOME="$(mktemp -d)"
bash stubs/devices/start.sh >/dev/null || exit 1
trap 'bash stubs/devices/stop.sh >/dev/null' EXIT
packages="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')"
results="$(mktemp -d)/results.xml"
LD_PRELOAD="$PWD/stubs/pty/libfakemodem.so" FAKEMODEM_EXCLUSIVE=1 MONO_IOMAP=all \
    xvfb-run -a -s "-screen 0 1280x1024x24" mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/Ralnelix.Tests/bin/Release/net48/Ralnelix.Tests.dll -noshadow -parallel none -xml "$results" "$@"
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {int(a.get('skipped'))} skipped")
sys.exit(0 if int(a.get('failed')) + int(a.get('errors', 0)) == 0 and int(a.get('total')) > 0 else 1)
PY
