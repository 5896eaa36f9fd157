#!/usr/bin/env bash
# Starts MariaDB on this machine (no systemd needed) and creates the database and user that the
# tests and examples use (see BACKEND_MYSQL in the README), then loads DataCollectBLL's schema.
set -euo pipefail
cd "$(dirname "$0")/.."
if ! mysqladmin ping --silent 2>/dev/null; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql --datadir=/var/lib/mysql >/dev/null
  (mariadbd-safe --user=mysql --bind-address=127.0.0.1 >/dev/null 2>&1 &)
  for _ in $(seq 1 60); do mysqladmin ping --silent 2>/dev/null && break; sleep 1; done
fi
mysql -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS backend CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'backend'@'localhost' IDENTIFIED BY 'backend';
CREATE USER IF NOT EXISTS 'backend'@'127.0.0.1' IDENTIFIED BY 'backend';
GRANT ALL PRIVILEGES ON *.* TO 'backend'@'localhost';
GRANT ALL PRIVILEGES ON *.* TO 'backend'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL
if [ -f DataCollectBLL/schema.sql ]; then mysql -uroot backend < DataCollectBLL/schema.sql; fi
