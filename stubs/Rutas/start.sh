#!/usr/bin/env bash
# Starts the stand-in of the outside directions service (stubs/Rutas): builds it if needed and starts a copy in the
# background on 127.0.0.1 at the port of its settings (RutasServer.exe.config "Puerto"). The web app's setting
# ServicioRutas (Web.config) names 127.0.0.1 and that port.
# Usage: bash stubs/Rutas/start.sh
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
exe="$here/bin/Debug/RutasServer.exe"
[ -f "$exe" ] || dotnet build "$here/RutasServer.csproj" -nologo -v:q
port=$(sed -n 's/.*key="Puerto" value="\([0-9]*\)".*/\1/p' "$exe.config")
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
if ! listening; then
  run="${TMPDIR:-/tmp}/rutas-standin"
  mkdir -p "$run" && cp "$here/bin/Debug/RutasServer.exe" "$here/bin/Debug/RutasServer.exe.config" "$run/"
  nohup mono "$run/RutasServer.exe" > "${TMPDIR:-/tmp}/rutas-standin.log" 2>&1 &
  for i in $(seq 1 100); do listening && break; sleep 0.2; done
  listening || { cat "${TMPDIR:-/tmp}/rutas-standin.log" >&2; exit 1; }
fi
echo "Directions stand-in on 127.0.0.1:$port"
