#!/usr/bin/env bash
# Stops what host/start.sh started.
run=${OA_RUN:-/tmp/oa-site}
[ -f "$run/nginx.pid" ] && nginx -c "$run/nginx.conf" -s stop 2>/dev/null
for name in fastcgi sqlserver; do
    [ -f "$run/$name.pid" ] && kill "$(cat "$run/$name.pid")" 2>/dev/null
    rm -f "$run/$name.pid"
done
exit 0
