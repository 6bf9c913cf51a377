#!/usr/bin/env bash
# Starts the stand-in of the outgoing mail server (stubs/Smtp): builds it if needed and starts a copy in the
# background on 127.0.0.1 at the port of its settings (SmtpServer.exe.config "Puerto"); the messages it receives are
# kept as .eml files in $TMPDIR/smtp-standin/Buzon. The mail settings (Configuracion/Diversos) name 127.0.0.1 and that port.
# Usage: bash stubs/Smtp/start.sh
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
exe="$here/bin/Debug/SmtpServer.exe"
[ -f "$exe" ] || dotnet build "$here/SmtpServer.csproj" -nologo -v:q
port=$(sed -n 's/.*key="Puerto" value="\([0-9]*\)".*/\1/p' "$exe.config")
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
if ! listening; then
  run="${TMPDIR:-/tmp}/smtp-standin"
  mkdir -p "$run" && cp "$here/bin/Debug/SmtpServer.exe" "$here/bin/Debug/SmtpServer.exe.config" "$run/"
  nohup mono "$run/SmtpServer.exe" > "${TMPDIR:-/tmp}/smtp-standin.log" 2>&1 &
  for i in $(seq 1 100); do listening && break; sleep 0.2; done
  listening || { cat "${TMPDIR:-/tmp}/smtp-standin.log" >&2; exit 1; }
fi
echo "SMTP stand-in on 127.0.0.1:$port"
