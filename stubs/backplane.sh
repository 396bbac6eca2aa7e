#!/bin/bash
# Stand-in for the serial line to the backplane: a socat pseudo-terminal pair with the Backplane
# stand-in (stubs/Backplane) on one end and the program's port link on the other.
# usage: stubs/backplane.sh <program-port-link> [node:Type ...] [--boot n ...]
#   e.g. stubs/backplane.sh /dev/ttyUSB9 0:DI 1:AI 3:DO
# Builds nothing (build stubs/bin/modemshim.so and stubs/Backplane first); runs until killed
# (SIGTERM/SIGINT), then stops the backplane and socat.
[ $# -ge 1 ] || { echo "usage: $0 <program-port-link> [node:Type ...] [--boot n ...]" >&2; exit 2; }
repo=$(cd "$(dirname "$0")/.." && pwd)
prog=$1
shift
dev=/tmp/uic-backplane-$$
[ -L "$prog" ] && rm -f "$prog"   # stale link of a killed run
socat pty,link="$dev",rawer pty,link="$prog",rawer &
socat_pid=$!
trap 'kill $bp_pid $socat_pid 2>/dev/null; wait' EXIT   # socat removes its link as it ends
trap 'exit 143' TERM INT HUP
for i in $(seq 100); do
    [ -e "$dev" ] && [ -e "$prog" ] && break
    sleep 0.05
done
# The backplane runs as a waited-for child so that a signal to this script ends it at once. The
# modules have CPUs of their own: raised priority keeps a loaded machine from delaying replies.
LD_PRELOAD="$repo/stubs/bin/modemshim.so" nice -n -10 mono "$repo/stubs/Backplane/bin/Debug/net48/Backplane.exe" \
    "$dev" "$repo/src/ModuleComponents.xml" "$@" &
bp_pid=$!
wait $bp_pid
