#!/usr/bin/env bash
# Starts the local MariaDB (if it is not running), creates the database `ipos` and its user
# `ipos` (password ipos123, as in SystemDataSource.xml), loads db/schema.sql and adds the first
# user of README.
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
mysql -uroot ipos < db/schema.sql
# the first user of README (shop code 000, user admin, password admin), once
mysql -uroot ipos <<'SQL'
INSERT IGNORE INTO com_base_kehu (Id, pid, sjkh_id, khdm, khmc, xzdm) VALUES (1, 0, 0, '000', 'Head office', 1);
INSERT IGNORE INTO admin_user (user_id, user_code, user_name, password, user_type, org_id) VALUES (1, 'admin', 'admin', MD5('admin'), 1, 1);
INSERT INTO coinfo (co_name) SELECT 'My company' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM coinfo);
INSERT IGNORE INTO com_set_spsx (Id, xsmc, qy) VALUES (101, '品牌', 1), (102, '大类', 1);
SQL
echo "MariaDB ready: database ipos"
