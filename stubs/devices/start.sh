#!/bin/bash
# Starts the simulated devices (one socat pty + devsim each); "start.sh restart ttyUSB0" replugs one device
# (with BOOT_WINDOW=seconds set, its bootloader listens that long after the replug).
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
STUBS=$(dirname "$HERE")
STATE=${DEVSIM_STATE:-/tmp/devsim}
PIDS=$STATE/devices.pid
EXE=$STUBS/devsim/bin/Release/net48/devsim.exe
SHIM=$STUBS/pty/libfakemodem.so
mkdir -p "$STATE"; touch "$PIDS"

# name | devsim arguments
DEVICES=(
	"ttyUSB0|--kind sensor --serial 1234567 --fw 4.7.1 --td 4.052"
	"ttyUSB1|--kind sensor --serial 1234568 --fw 4.7.1 --td 4.052"
	"ttyUSB2|--kind express --serial 2000101 --fw 4.4.2 --logs 300 --log-glitches"
	"ttyUSB3|--kind esp --serial 3000101 --fw 4.5.0 --logs 300 --tcp-port 1502"
	"ttyUSB4|--kind gateway --serial 4000101 --fw 1.2.0"
)

if [ ! -f "$EXE" ] || [ -n "$(find "$STUBS/devsim" "$STUBS/../src/Serial/RegisterMap.cs" "$STUBS/../src/Serial/Crc16.cs" \
	\( -name '*.cs' -o -name '*.csproj' \) -not -path '*/obj/*' -newer "$EXE" 2>/dev/null)" ]; then
	echo "building devsim"; (cd "$STUBS/devsim" && dotnet build -c Release -nologo -v q) >&2
fi
if [ ! -f "$SHIM" ] || [ "$STUBS/pty/fakemodem.c" -nt "$SHIM" ]; then
	echo "building shim"; gcc -shared -fPIC -O2 -o "$SHIM" "$STUBS/pty/fakemodem.c" -ldl -lpthread
fi

pid_of() { awk -v n="$1" '$1 == n { print $2 }' "$PIDS"; }
alive() { [ -n "$2" ] && grep -qs "/dev/$1" "/proc/$2/cmdline"; }

stop_one() {
	local pid; pid=$(pid_of "$1")
	if alive "$1" "$pid"; then
		kill "$pid"
		for _ in $(seq 50); do alive "$1" "$pid" || break; sleep 0.1; done
	fi
	sed -i "/^$1 /d" "$PIDS"
}

start_one() {
	local name=$1 args=$2
	if alive "$name" "$(pid_of "$name")"; then echo "$name already running"; return; fi
	sed -i "/^$name /d" "$PIDS"
	socat -d pty,link=/dev/$name,raw,echo=0,mode=666 \
		EXEC:"mono $EXE $args --state $STATE/$name.json" </dev/null >/dev/null 2>>"$STATE/$name.log" &
	echo "$name $!" >>"$PIDS"
	for _ in $(seq 50); do [ -e "/dev/$name" ] && break; sleep 0.1; done
	echo "$name: $args (pid $!, log $STATE/$name.log)"
}

if [ "$1" = restart ]; then
	shift
	for d in "${DEVICES[@]}"; do
		for n in "$@"; do
			if [ "${d%%|*}" = "$n" ]; then stop_one "$n"; sleep 0.5; start_one "$n" "${d#*|}${BOOT_WINDOW:+ --boot-window $BOOT_WINDOW}"; fi
		done
	done
	exit 0
fi

for d in "${DEVICES[@]}"; do start_one "${d%%|*}" "${d#*|}"; done
echo "Run the program with:"
echo "  LD_PRELOAD=$SHIM FAKEMODEM_EXCLUSIVE=1 mono Ralnelix.exe"
