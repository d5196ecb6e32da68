#!/bin/bash
# Starts the mobile app's MySQL server as it is had here: Debian's MariaDB on 127.0.0.1:$MYSQL_PORT
# (data under $RUN_DIR/mariadb), with the database "mobileapp", its user and the tables of
# mobileapp.sql, and the companies of the program's common database registered in its compmst.
# Safe to run again. Stop with: stubs/mobileapp/start.sh stop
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
# The app's registration of a company, which makes its compmst row: each company of the program's
# common database (a schema with CompMst in the SQL Server stand-in's PostgreSQL, started before)
# whose Ex RCMCNo, the app's login e-mail, and DbName are set is registered once.
PGBIN="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"
"$PGBIN/psql" -h 127.0.0.1 -p "${PG_PORT:-54320}" -U postgres -d general -qtA >"$DIR/compmst.tsv" <<'SQL'
select format('copy (select exrcmcno, compname, dbname, %L from %I.compmst where exrcmcno <> %L and dbname <> %L) to stdout',
  coalesce(obj_description(to_regnamespace(table_schema), 'pg_namespace'), table_schema), table_schema, '', '')
from information_schema.tables where table_name = 'compmst' \gexec
SQL
mysql --socket="$SOCK" -uroot --local-infile=1 mobileapp -e "CREATE TEMPORARY TABLE reg LIKE compmst;
  LOAD DATA LOCAL INFILE '$DIR/compmst.tsv' INTO TABLE reg (entryemail, compname, compyeardbname, compmaindb);
  INSERT INTO compmst (entryemail, compname, compyeardbname, compmaindb) SELECT DISTINCT entryemail, compname, compyeardbname, compmaindb
    FROM reg r WHERE NOT EXISTS (SELECT 1 FROM compmst c WHERE c.entryemail = r.entryemail AND c.compyeardbname = r.compyeardbname);"
echo "MariaDB (mobile app database) on 127.0.0.1:$MYSQL_PORT"
