#!/bin/bash
# Starts the SQL Server stand-in: PostgreSQL on 127.0.0.1 (data under $RUN_DIR/pgdata) and the
# stand-in program (stubs/sqlserver) on 127.0.0.1:$SQLSERVER_PORT. Safe to run again.
# Stop with: stubs/sqlserver/stop.sh (or start.sh stop)
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
RUN_DIR="${RUN_DIR:-/tmp/general-run}"
SQLSERVER_PORT="${SQLSERVER_PORT:-1433}"
PG_PORT="${PG_PORT:-54320}"   # not 5432, where a distribution cluster may run
PGBIN="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"
PGDATA="$RUN_DIR/pgdata"
PGSOCK="$RUN_DIR/pgsock"
BIN="$RUN_DIR/sqlstub-bin"

mkdir -p "$RUN_DIR"
chmod 755 "$RUN_DIR"

# PostgreSQL will not run as root: run it as the postgres user then.
as_pg() {
  if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi
}

if [ "$1" = stop ]; then
  if [ -f "$RUN_DIR/sqlstub.pid" ]; then
    kill "$(cat "$RUN_DIR/sqlstub.pid")" 2>/dev/null || true
    rm -f "$RUN_DIR/sqlstub.pid"
  fi
  if [ -f "$PGDATA/postmaster.pid" ]; then as_pg "$PGBIN/pg_ctl" -D "$PGDATA" -m fast stop || true; fi
  exit 0
fi

mkdir -p "$PGDATA" "$PGSOCK" "$RUN_DIR/pglog"
[ "$(id -u)" = 0 ] && chown postgres:postgres "$PGDATA" "$PGSOCK" "$RUN_DIR/pglog"
chmod 700 "$PGDATA"
if [ ! -f "$PGDATA/PG_VERSION" ]; then
  as_pg "$PGBIN/initdb" -D "$PGDATA" -U postgres --auth=trust -E UTF8 --locale=C.UTF-8 >"$RUN_DIR/initdb.log"
fi
if ! as_pg "$PGBIN/pg_ctl" -D "$PGDATA" status >/dev/null; then
  as_pg "$PGBIN/pg_ctl" -D "$PGDATA" -l "$RUN_DIR/pglog/postgresql.log" -w \
    -o "-c listen_addresses=127.0.0.1 -p $PG_PORT -k $PGSOCK" start >/dev/null
fi
"$PGBIN/psql" -h 127.0.0.1 -p "$PG_PORT" -U postgres -tAc "select 1 from pg_database where datname='general'" | grep -q 1 \
  || "$PGBIN/createdb" -h 127.0.0.1 -p "$PG_PORT" -U postgres general

# The stand-in: build it, then start it unless one already answers on the port.
if ! (exec 3<>"/dev/tcp/127.0.0.1/$SQLSERVER_PORT") 2>/dev/null; then
  dotnet build -nologo -v q -c Release "$HERE/SqlServerStandIn.csproj" -o "$BIN" >"$RUN_DIR/sqlstub-build.log" \
    || { cat "$RUN_DIR/sqlstub-build.log"; exit 1; }
  PG_PORT="$PG_PORT" RUN_DIR="$RUN_DIR" PGBIN="$PGBIN" nohup dotnet "$BIN/SqlServerStandIn.dll" "$SQLSERVER_PORT" "$HERE/standin.conf" \
    >"$RUN_DIR/sqlstub.log" 2>&1 &
  echo $! >"$RUN_DIR/sqlstub.pid"
  for i in $(seq 1 60); do
    (exec 3<>"/dev/tcp/127.0.0.1/$SQLSERVER_PORT") 2>/dev/null && break
    sleep 1
  done
  (exec 3<>"/dev/tcp/127.0.0.1/$SQLSERVER_PORT") 2>/dev/null || { cat "$RUN_DIR/sqlstub.log"; exit 1; }
fi
echo "SQL Server stand-in on 127.0.0.1:$SQLSERVER_PORT (PostgreSQL on 127.0.0.1:$PG_PORT)"
