#!/usr/bin/env bash
# Builds the program and its tests, starts the simulated devices, runs every test class under Mono and
# Xvfb in a process of its own (so ports a class leaves open do not stay busy for the next), and ends
# with the line "N passed, N failed". Arguments are passed to the xunit runner and run in one process.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Ralnelix.Tests -c Release -nologo -v q || exit 1
# Mono's file dialogs open in the desktop folder and refuse to save while it does not exist.
export DEVSIM_STATE="$(mktemp -d)" XDG_CONFIG_HOME="$(mktemp -d)" XDG_DESKTOP_DIR="$(mktemp -d)"
bash stubs/devices/start.sh >/dev/null || exit 1
trap 'bash stubs/devices/stop.sh >/dev/null' EXIT
packages="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')"
results="$(mktemp -d)"
run() {
    LD_PRELOAD="$PWD/stubs/pty/libfakemodem.so" FAKEMODEM_EXCLUSIVE=1 MONO_IOMAP=all \
        timeout -k 10 900 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
        tests/Ralnelix.Tests/bin/Release/net48/Ralnelix.Tests.dll -noshadow -parallel none -xml "$results/$1.xml" "${@:2}"
}
if [ $# -gt 0 ]; then
    run args "$@"
else
    for class in $(sed -n 's/^ *public class \([A-Za-z]*Tests\)\b.*/\1/p' tests/Ralnelix.Tests/*.cs); do
        run "$class" -class "Ralnelix.Tests.$class"
    done
fi
python3 - "$results" <<'PY'
import glob, sys, xml.etree.ElementTree as ET
n = {'total': 0, 'passed': 0, 'failed': 0, 'errors': 0, 'skipped': 0}
for f in glob.glob(sys.argv[1] + '/*.xml'):
    a = ET.parse(f).getroot().find('assembly')
    for k in n:
        n[k] += int(a.get(k, 0))
print(f"{n['passed']} passed, {n['failed'] + n['errors']} failed, {n['skipped']} skipped")
sys.exit(0 if n['failed'] + n['errors'] == 0 and n['total'] > 0 else 1)
PY
