#!/usr/bin/env bash
# Starts the local MariaDB (if it is not running), creates the database `ipos` and its user
# `ipos` (password ipos123, as in SystemDataSource.xml), and loads db/schema.sql.
set -euo pipefail
cd "$(dirname "$0")/.."
if ! mysqladmin ping --silent >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld 2>/dev/null || true
  (mysqld_safe --user=mysql >/tmp/mysqld.log 2>&1 &)
  for i in $(seq 1 60); do mysqladmin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS ipos CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'ipos'@'localhost' IDENTIFIED BY 'ipos123';
CREATE USER IF NOT EXISTS 'ipos'@'127.0.0.1' IDENTIFIED BY 'ipos123';
GRANT ALL ON ipos.* TO 'ipos'@'localhost';
GRANT ALL ON ipos.* TO 'ipos'@'127.0.0.1';
SQL
if [ -f db/schema.sql ]; then mysql -uroot ipos < db/schema.sql; fi
echo "MariaDB ready: database ipos"
