#!/usr/bin/env bash
# Builds, then starts MariaDB, the website, the services and the stand-ins (fastcgi-mono-server4 behind nginx).
# FRESH=1 loads the database anew; else it is loaded only when missing.
set -e
. "$(dirname "$0")/env.sh"
cd "$ROOT"
"$ROOT/scripts/stop.sh" >/dev/null 2>&1 || true
dotnet build CitizenPortal.slnx -nologo -v q
mkdir -p "$RUN/nginx"

if [ ! -d "$RUN/db/mysql" ]; then
  mariadb-install-db --datadir="$RUN/db" --user=root --auth-root-authentication-method=normal >"$RUN/db-install.log"
fi
mariadbd --datadir="$RUN/db" --socket="$RUN/db/mysql.sock" --port=$DB_PORT --bind-address=127.0.0.1 --user=root \
  --pid-file="$RUN/mariadb.pid" >"$RUN/mariadb.log" 2>&1 &
for i in $(seq 60); do $DB -e 'SELECT 1' >/dev/null 2>&1 && break; sleep 0.5; done
if [ -n "$FRESH" ] || ! $DB -e 'USE citizenportal' 2>/dev/null; then
  $DB -e 'DROP DATABASE IF EXISTS citizenportal; CREATE DATABASE citizenportal'
  for f in db/*.sql; do $DB citizenportal <"$f"; done
fi

# site folder : fastcgi port : nginx port
SITES="001_website/site:$((9001 + O)):$WEB_PORT 002_CitizenPortalServices/site:$((9002 + O)):$SVC_PORT stubs:$((9003 + O)):$STUB_PORT"
{
  echo "pid $RUN/nginx.pid; error_log $RUN/nginx-error.log; worker_processes 1; events {}"
  echo "http { access_log off; client_max_body_size 20m; client_body_temp_path $RUN/nginx;"
  echo "  fastcgi_temp_path $RUN/nginx; proxy_temp_path $RUN/nginx; uwsgi_temp_path $RUN/nginx; scgi_temp_path $RUN/nginx;"
  for s in $SITES; do
    IFS=: read dir fport port <<<"$s"
    [ -d "$ROOT/$dir" ] || continue
    sed -i -e "s/Port=3307;/Port=$DB_PORT;/; s/127.0.0.1:8080/127.0.0.1:$WEB_PORT/g; s/127.0.0.1:8081/127.0.0.1:$SVC_PORT/g; s/127.0.0.1:8082/127.0.0.1:$STUB_PORT/g; s#\"App_Data/#\"$ROOT/$dir/App_Data/#" "$ROOT/$dir/web.config"
    mkdir -p "$ROOT/$dir/App_Data/Mail"
    fastcgi-mono-server4 /applications=/:"$ROOT/$dir" /socket=tcp:127.0.0.1:$fport >"$RUN/${dir%%/*}.log" 2>&1 &
    echo "  server { listen 127.0.0.1:$port; root $ROOT/$dir; location / { fastcgi_pass 127.0.0.1:$fport; include /etc/nginx/fastcgi_params;"
    echo "    fastcgi_param PATH_INFO \"\"; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; } }"
  done
  echo "}"
} >"$RUN/nginx.conf"
nginx -c "$RUN/nginx.conf"
for port in $WEB_PORT $SVC_PORT $STUB_PORT; do  # until each fastcgi server answers
  for i in $(seq 60); do [ "$(curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:$port/)" != 502 ] && break; sleep 0.5; done
done
echo "MariaDB:  127.0.0.1:$DB_PORT (database citizenportal)"
echo "Website:  http://127.0.0.1:$WEB_PORT/CitizenPLWebLTGA/UnderConstruction.aspx"
[ -d 002_CitizenPortalServices/site ] && echo "Services: http://127.0.0.1:$SVC_PORT/eDistrict/CommonServices/JKService.svc"
[ -d stubs ] && echo "Stand-ins: http://127.0.0.1:$STUB_PORT/"
exit 0
