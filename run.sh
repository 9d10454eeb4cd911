#!/usr/bin/env bash
# Builds Perfect Marriage and serves it at http://127.0.0.1:$PORT/Index (8080 by default).
#   ./run.sh start | stop | test
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9123}
SQL_PORT=${SQL_PORT:-1433}
DB=perfectmarriage
RUN=$PWD/.run
SITE=$PWD/src/PerfetMarriage_01March2018_

start() {
    mkdir -p "$RUN"
    dotnet build "$SITE" -nologo -v q
    dotnet build stubs/SqlServer -nologo -v q
    read -r pgversion pgcluster _ pgstatus _ < <(pg_lsclusters -h | head -1)
    if [ "$pgstatus" != online ]; then
        pg_ctlcluster "$pgversion" "$pgcluster" start
        echo "$pgversion $pgcluster" > "$RUN/pg.started"
    fi
    if [ -z "$(su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = '$DB'\"")" ]; then
        su postgres -c "psql -c \"CREATE ROLE $DB LOGIN PASSWORD '$DB'\" && createdb -O $DB $DB"
        PGPASSWORD=$DB psql -q -h 127.0.0.1 -U $DB -v ON_ERROR_STOP=1 -f "$SITE/App_Data/PerfectMarriage.sql" $DB
    fi
    dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll $SQL_PORT > "$RUN/sqlserver.log" 2>&1 &
    echo $! > "$RUN/sqlserver.pid"
    fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FCGI_PORT > "$RUN/mono.log" 2>&1 &
    echo $! > "$RUN/mono.pid"
    cat > "$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx.log;
events {}
http {
    access_log off;
    client_max_body_size 8m;
    client_body_buffer_size 8m;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
        }
    }
}
CONF
    nginx -c "$RUN/nginx.conf"
    for i in $(seq 60); do curl -sf -o /dev/null "http://127.0.0.1:$PORT/Index" && break; sleep 1; done
    echo "Perfect Marriage: http://127.0.0.1:$PORT/Index"
}

stop() {
    [ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -s stop || true
    for pid in "$RUN"/mono.pid "$RUN"/sqlserver.pid; do [ -f "$pid" ] && kill "$(cat "$pid")" 2>/dev/null || true; done
    [ -f "$RUN/pg.started" ] && pg_ctlcluster $(cat "$RUN/pg.started") stop && rm "$RUN/pg.started" || true
    rm -f "$RUN"/*.pid
}

case "$1" in
    start) start ;;
    stop) stop ;;
    test) start; trap stop EXIT; SITE_URL=http://127.0.0.1:$PORT dotnet test tests/PerfectMarriage.Tests ;;
    *) echo "usage: $0 start|stop|test"; exit 2 ;;
esac
