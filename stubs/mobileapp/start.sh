#!/bin/bash
# Starts the mobile app's MySQL server as it is had here: Debian's MariaDB on 127.0.0.1:$MYSQL_PORT
# (data under $RUN_DIR/mariadb), with the database "mobileapp", its user and the tables of
# mobileapp.sql. Safe to run again. Stop with: stubs/mobileapp/start.sh stop
# frmTransferMobileAppData reaches it through the setting MySqlConnString:
#   Server=127.0.0.1;Port=3306;Database=mobileapp;Uid=mobileapp;Pwd=Mobile#2026;SslMode=None
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
RUN_DIR="${RUN_DIR:-/tmp/general-run}"
MYSQL_PORT="${MYSQL_PORT:-3306}"
DIR="$RUN_DIR/mariadb"
SOCK="$DIR/mysqld.sock"

if [ "$1" = stop ]; then
  [ -f "$DIR/mysqld.pid" ] && mysqladmin --socket="$SOCK" -uroot shutdown 2>/dev/null || true
  exit 0
fi

mkdir -p "$DIR"
if [ ! -d "$DIR/data/mysql" ]; then
  mysql_install_db --user="$(id -un)" --datadir="$DIR/data" --auth-root-authentication-method=normal >"$DIR/install.log" 2>&1
fi
if ! mysqladmin --socket="$SOCK" -uroot ping >/dev/null 2>&1; then
  nohup mysqld_safe --user="$(id -un)" --datadir="$DIR/data" --bind-address=127.0.0.1 --port="$MYSQL_PORT" \
    --socket="$SOCK" --pid-file="$DIR/mysqld.pid" --log-error="$DIR/error.log" >/dev/null 2>&1 &
  for i in $(seq 1 60); do
    mysqladmin --socket="$SOCK" -uroot ping >/dev/null 2>&1 && break
    sleep 1
  done
fi
mysql --socket="$SOCK" -uroot -e "CREATE DATABASE IF NOT EXISTS mobileapp;
  CREATE USER IF NOT EXISTS 'mobileapp'@'127.0.0.1' IDENTIFIED BY 'Mobile#2026';
  CREATE USER IF NOT EXISTS 'mobileapp'@'localhost' IDENTIFIED BY 'Mobile#2026';
  GRANT ALL ON mobileapp.* TO 'mobileapp'@'127.0.0.1';
  GRANT ALL ON mobileapp.* TO 'mobileapp'@'localhost';"
mysql --socket="$SOCK" -uroot mobileapp < "$HERE/mobileapp.sql"
echo "MariaDB (mobile app database) on 127.0.0.1:$MYSQL_PORT"
