#!/usr/bin/env bash
# Starts CostSys on this machine: PostgreSQL (schema loaded), the outside-systems stand-in and the web services,
# all on 127.0.0.1, behind nginx and fastcgi-mono-server4. Build first (dotnet build CostSys.slnx).
# With an instance number N > 0 (for work side by side) it serves copies on ports 8080+10N / 8081+10N with database costsys_N.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
n=${1:-0}
web=$((8080 + 10 * n)); out=$((8081 + 10 * n)); db=costsys; [ "$n" = 0 ] || db=costsys_$n
run="$root/run/$n"; mkdir -p "$run"
services="$root/CostSys.BusinessService"; outside="$root/stubs/OutsideSystems"
if [ "$n" != 0 ]; then # copies of the two web roots, pointed at this instance's database and stand-in
  rm -rf "$run/web" "$run/outside"; mkdir -p "$run/web" "$run/outside"
  cp -r "$services"/*.asmx "$services"/Web.config "$services"/bin "$run/web/"
  cp -r "$outside"/*.ashx "$outside"/Web.config "$outside"/bin "$run/outside/"
  sed -i "s|127.0.0.1:8081|127.0.0.1:$out|g; s|127.0.0.1:8080|127.0.0.1:$web|g; s|Database=costsys;|Database=$db;|" "$run/web/Web.config"
  services="$run/web"; outside="$run/outside"
fi
mkdir -p "$services/PdfFile" # CONTACT_FLOWBLL.CreatePdf writes the contact-letter PDFs here
bash "$root/scripts/db.sh" "$db"
stop() { [ -f "$1" ] && kill "$(cat "$1")" 2>/dev/null || true; rm -f "$1"; }
serve() { # name web-root fastcgi-port
  stop "$run/$1.pid"
  MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$2" /socket=tcp:127.0.0.1:"$3" /printlog=False \
    >"$run/$1.log" 2>&1 & echo $! >"$run/$1.pid"
}
serve services "$services" $((9000 + 10 * n))
serve outside "$outside" $((9001 + 10 * n))
cat >"$run/nginx.conf" <<NGINX
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 256; }
http {
  access_log off;
  client_max_body_size 100m;
  fastcgi_read_timeout 600;
  server { listen 127.0.0.1:$web; root $services;
    location / { include /etc/nginx/fastcgi_params; fastcgi_param PATH_INFO ""; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; fastcgi_pass 127.0.0.1:$((9000 + 10 * n)); } }
  server { listen 127.0.0.1:$out; root $outside;
    location / { include /etc/nginx/fastcgi_params; fastcgi_param PATH_INFO ""; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; fastcgi_pass 127.0.0.1:$((9001 + 10 * n)); } }
}
NGINX
[ -f "$run/nginx.pid" ] && nginx -c "$run/nginx.conf" -s quit 2>/dev/null || true; sleep 1
nginx -c "$run/nginx.conf"
for i in $(seq 1 60); do
  curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$web/BASService.asmx?wsdl" 2>/dev/null | grep -q 200 && break; sleep 2
done
echo "CostSys services: http://127.0.0.1:$web/<Name>.asmx (BASService, CONTRACTService, PROService, K2Service, HOUSESService, COSTService, REPORTService, PUBLICService, SUMMARYService, ECService)"
echo "Outside-systems stand-in: http://127.0.0.1:$out/ (calls it received: http://127.0.0.1:$out/calls.ashx)"
