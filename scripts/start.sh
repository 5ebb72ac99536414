#!/usr/bin/env bash
# Starts CostSys on this machine: PostgreSQL (schema loaded), the outside-systems stand-in and the web services,
# all on 127.0.0.1, behind nginx and fastcgi-mono-server4. Build first (dotnet build CostSys.slnx).
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
run="$root/run"; mkdir -p "$run"
bash "$root/scripts/db.sh"
stop() { [ -f "$1" ] && kill "$(cat "$1")" 2>/dev/null || true; rm -f "$1"; }
serve() { # name web-root fastcgi-port
  stop "$run/$1.pid"
  MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$2" /socket=tcp:127.0.0.1:"$3" /printlog=False \
    >"$run/$1.log" 2>&1 & echo $! >"$run/$1.pid"
}
serve services "$root/002_CostSysBusinessService" 9000
[ -d "$root/stubs/OutsideSystems/bin" ] && serve outside "$root/stubs/OutsideSystems" 9001
cat >"$run/nginx.conf" <<NGINX
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 256; }
http {
  access_log off;
  client_max_body_size 100m;
  fastcgi_read_timeout 600;
  server { listen 127.0.0.1:8080; root $root/002_CostSysBusinessService;
    location / { include /etc/nginx/fastcgi_params; fastcgi_param PATH_INFO ""; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; fastcgi_pass 127.0.0.1:9000; } }
  server { listen 127.0.0.1:8081; root $root/stubs/OutsideSystems;
    location / { include /etc/nginx/fastcgi_params; fastcgi_param PATH_INFO ""; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; fastcgi_pass 127.0.0.1:9001; } }
}
NGINX
[ -f "$run/nginx.pid" ] && nginx -c "$run/nginx.conf" -s quit 2>/dev/null || true; sleep 1
nginx -c "$run/nginx.conf"
for i in $(seq 1 60); do
  curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:8080/BASService.asmx?wsdl 2>/dev/null | grep -q 200 && break; sleep 2
done
echo "CostSys services: http://127.0.0.1:8080/<Name>.asmx (BASService, CONTRACTService, PROService, K2Service, HOUSESService, COSTService, REPORTService, PUBLICService, SUMMARYService, ECService)"
echo "Outside-systems stand-in: http://127.0.0.1:8081/"
