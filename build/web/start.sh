#!/usr/bin/env bash
# Serves the web application (027) on 127.0.0.1:PORT (default 8080): fastcgi-mono-server4 runs the ASP.NET
# application and nginx passes it the requests. Stop it with: kill $(cat "$RUN"/*.pid)
set -euo pipefail
cd "$(dirname "$0")/../.."
PORT=${PORT:-8080}; FCGI=${FCGI:-$((PORT + 1000))}
ROOT=$(pwd)/027_SuperADMINISTRADORWeb
RUN=${RUN:-/tmp/superadministrador-web-$PORT}
mkdir -p "$RUN"
nohup fastcgi-mono-server4 /applications=/:"$ROOT" /socket=tcp:127.0.0.1:"$FCGI" > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
sed -e "s#@RUN@#$RUN#g" -e "s#@PORT@#$PORT#g" -e "s#@ROOT@#$ROOT#g" -e "s#@FCGI@#$FCGI#g" build/web/nginx.conf.in > "$RUN/nginx.conf"
nohup nginx -c "$RUN/nginx.conf" > "$RUN/nginx.log" 2>&1 &
echo "serving $ROOT at http://127.0.0.1:$PORT/ (logs in $RUN)"
