#!/usr/bin/env bash
# Starts the stand-in of the remote PAC and tax-authority services (stubs/PacServer): builds it if needed and
# starts a copy in the background on 127.0.0.1 at the port of its settings (PacServer.exe.config "Puerto").
# The web application reaches it through the appSettings that map the code's fixed addresses to that port.
# Usage: bash stubs/PacServer/start.sh
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
exe="$here/bin/Debug/PacServer.exe"
[ -f "$exe" ] || dotnet build "$here/PacServer.csproj" -nologo -v:q
port=$(sed -n 's/.*key="Puerto" value="\([0-9]*\)".*/\1/p' "$exe.config")
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
if ! listening; then
  # Run a copy, so that a later build of the solution does not overwrite the running exe.
  run="${TMPDIR:-/tmp}/pac-standin"
  # Its record of stamped UUIDs (registro.json) stays: that of the build folder belongs to the tests' runs.
  mkdir -p "$run" && (cd "$here/bin/Debug" && tar cf - --exclude=registro.json .) | (cd "$run" && tar xf -)
  nohup mono "$run/PacServer.exe" > "${TMPDIR:-/tmp}/pac-standin.log" 2>&1 &
  for i in $(seq 1 100); do listening && break; sleep 0.2; done
  listening || { cat "${TMPDIR:-/tmp}/pac-standin.log" >&2; exit 1; }
fi
echo "PAC stand-in on http://127.0.0.1:$port/"
