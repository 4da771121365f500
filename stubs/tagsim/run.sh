#!/usr/bin/env bash
# Stand-in for the tag on the serial cable: starts simulated tags (tagsim.py), runs a command with the
# pty wrapper preloaded so that Mono's SerialPort can open them, and stops the tags when it ends.
# Usage: run.sh [-s STATE.json]... [-n] COMMAND...
#   -s  one simulated tag from STATE.json, on /dev/ttyUSB0, /dev/ttyUSB1, ... in order
#   -n  no simulated tag (the tests start their own); with neither, one tag from default-state.json
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
states=() none=0
while [ $# -gt 0 ]; do
  case "$1" in
    -s) states+=("$(realpath "$2")"); shift 2 ;;
    -n) none=1; shift ;;
    *) break ;;
  esac
done
[ ${#states[@]} -gt 0 ] || [ $none = 1 ] || states=("$here/default-state.json")
[ -f "$here/ptyserial.so" ] || gcc -shared -fPIC -o "$here/ptyserial.so" "$here/ptyserial.c" -ldl
pids=()
trap 'kill ${pids[@]+"${pids[@]}"} 2>/dev/null || true' EXIT
for i in "${!states[@]}"; do
  python3 "$here/tagsim.py" "/dev/ttyUSB$i" "${states[$i]}" & pids+=($!)
  for _ in $(seq 50); do [ -e "/dev/ttyUSB$i" ] && break; sleep 0.1; done
done
LD_PRELOAD="$here/ptyserial.so" "$@"
