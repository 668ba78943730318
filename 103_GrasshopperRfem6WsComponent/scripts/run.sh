#!/usr/bin/env bash
# Runs 103's jobs under Mono from the Grasshopper stand-in host: the component jobs, then the export
# to and import from the RFEM 6 stand-in (started here on 127.0.0.1, port RFEM6_WS_PORT, default 18081).
# Expects the projects to be built (dotnet build Backend.sln, Debug). Exit code: failed checks.
set -euo pipefail
root="$(cd "$(dirname "$0")/../.." && pwd)"
host="$root/stubs/GrasshopperHost/bin/Debug/net48/GrasshopperHost.exe"
server="$root/stubs/Rfem6WebService/bin/Debug/net48/Rfem6WebService.exe"
addin="$root/103_GrasshopperRfem6WsComponent/bin/Debug/net48/GrasshopperRfem6WsComponent.dll"
port="${RFEM6_WS_PORT:-18081}"

mono "$server" "$port" > "${TMPDIR:-/tmp}/rfem6-ws-stand-in.log" 2>&1 &
server_pid=$!
trap 'kill "$server_pid" 2>/dev/null || true' EXIT
for _ in $(seq 50); do
  if (echo > "/dev/tcp/127.0.0.1/$port") 2>/dev/null; then break; fi
  sleep 0.2
done

status=0
mono "$host" "$addin" "$root/103_GrasshopperRfem6WsComponent/scripts/components.ghs" || status=$?
RFEM6_WS_ADDRESS="127.0.0.1:$port" mono "$host" "$addin" "$root/103_GrasshopperRfem6WsComponent/scripts/export-import.ghs" || status=$((status + $?))
exit "$status"
