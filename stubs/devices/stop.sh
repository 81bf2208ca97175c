#!/bin/bash
# Stops the simulated devices that start.sh started (only the pids in its pid file).
STATE=${DEVSIM_STATE:-/tmp/devsim}
PIDS=$STATE/devices.pid
[ -f "$PIDS" ] || exit 0
while read -r name pid; do
	if [ -n "$pid" ] && grep -qs "/dev/$name" "/proc/$pid/cmdline"; then kill "$pid" && echo "stopped $name ($pid)"; fi
done <"$PIDS"
# Wait until they are gone, so that a start right after finds the ports free.
while read -r name pid; do
	for _ in $(seq 50); do grep -qs "/dev/$name" "/proc/$pid/cmdline" || break; sleep 0.1; done
done <"$PIDS"
rm -f "$PIDS"
