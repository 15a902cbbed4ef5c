#!/usr/bin/env bash
# Builds, then starts the SQL Server stand-in, fastcgi-mono-server4 and nginx, all on 127.0.0.1, and
# prints the address of the login page. host/stop.sh stops them. The database file is the first
# argument, else $OA_RUN/oa.db (OA_RUN defaults to /tmp/oa-site), kept from one start to the next.
set -euo pipefail
repo=$(cd "$(dirname "$0")/.." && pwd)
run=${OA_RUN:-/tmp/oa-site}
site=$repo/WebApplication1
"$repo/host/stop.sh"
mkdir -p "$run"
dotnet build "$repo/OA.slnx" -nologo -v q > "$run/build.log" || { cat "$run/build.log"; exit 1; }
export LANG=C.UTF-8
nohup dotnet "$repo/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll" 1433 "${1:-$run/oa.db}" "$repo/DBUtility/schema.sql" \
    > "$run/sqlserver.log" 2>&1 &
echo $! > "$run/sqlserver.pid"
nohup fastcgi-mono-server4 --applications=/:"$site" --socket=tcp:127.0.0.1:9000 --printlog --loglevels=Standard \
    > "$run/fastcgi.log" 2>&1 &
echo $! > "$run/fastcgi.pid"
sed "s#__RUN__#$run#g; s#__SITE__#$site#g" "$repo/host/nginx.conf" > "$run/nginx.conf"
nginx -c "$run/nginx.conf"
for port in 1433 9000 8080; do
    for i in $(seq 150); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done
done
echo "http://127.0.0.1:8080/Default.aspx"
