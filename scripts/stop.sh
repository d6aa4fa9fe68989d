#!/usr/bin/env bash
# Stops what start.sh started.
. "$(dirname "$0")/env.sh"
[ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null
for p in 9001 9002 9003; do pkill -f "/socket=tcp:127.0.0.1:$((p + O))"; done
[ -f "$RUN/mariadb.pid" ] && kill "$(cat "$RUN/mariadb.pid")" 2>/dev/null
sleep 1
exit 0
