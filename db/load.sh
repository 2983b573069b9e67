#!/bin/bash
# Sets up the MariaDB that stands in for the SQL Server host and loads db/selnovia.sql.
# Run as root; safe to run again (the schema is dropped and created anew).
set -e
DIR="$(cd "$(dirname "$0")" && pwd)"
DATADIR=/var/lib/mysql
MARK=$DATADIR/selnovia-lctn1

cp "$DIR/mariadb.cnf" /etc/mysql/mariadb.conf.d/60-selnovia.cnf

# lower_case_table_names=1 must be there when the data directory is made:
# the package's data directory is made without it, so it is made again once.
if [ ! -f "$MARK" ]; then
    service mariadb stop >/dev/null 2>&1 || true
    rm -rf "$DATADIR"/*
    mariadb-install-db --user=mysql --datadir="$DATADIR" >/dev/null
    touch "$MARK"
fi

service mariadb status >/dev/null 2>&1 || service mariadb start
for i in $(seq 1 30); do
    mysqladmin ping >/dev/null 2>&1 && break
    sleep 1
done

mysql <<'SQL'
CREATE DATABASE IF NOT EXISTS selnovia CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
CREATE USER IF NOT EXISTS 'selnovia'@'localhost' IDENTIFIED BY 'selnovia';
CREATE USER IF NOT EXISTS 'selnovia'@'127.0.0.1' IDENTIFIED BY 'selnovia';
GRANT ALL PRIVILEGES ON *.* TO 'selnovia'@'localhost';
GRANT ALL PRIVILEGES ON *.* TO 'selnovia'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL

mysql selnovia < "$DIR/selnovia.sql"
# Goods pictures may only be changed on the server named in this setting: this machine.
mysql selnovia -e "update tb_setting set uvalue='\\\\$(hostname)\\pic' where ukey='BillOfServerGoodsPicPath'"
echo "selnovia database loaded"
