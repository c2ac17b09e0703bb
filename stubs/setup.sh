#!/usr/bin/env bash
# Installs what is missing (mono-complete, xvfb, mariadb-server), then starts the stand-in
# database for Oracle: a private MariaDB on 127.0.0.1:3317 (data in ${H1003MT_DB_DIR:-/tmp/h1003mt-db})
# unless it already runs, with the schema of src/schema.sql, the messages of stubs/messages.sql
# and the user that stubs/CommDB.xml names.
set -eu
need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v xvfb-run >/dev/null || need="$need xvfb"
command -v mariadbd >/dev/null || need="$need mariadb-server"
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
here=$(cd "$(dirname "$0")" && pwd)
dir=${H1003MT_DB_DIR:-/tmp/h1003mt-db}
sql() { mariadb --socket="$dir/sock" -u root "$@"; }
if ! sql -e 'SELECT 1' >/dev/null 2>&1; then
  [ -d "$dir/mysql" ] || mariadb-install-db --datadir="$dir" --auth-root-authentication-method=socket >/dev/null
  mariadbd --datadir="$dir" --socket="$dir/sock" --port=3317 --bind-address=127.0.0.1 --user=root \
    --pid-file="$dir/pid" --log-error="$dir/err.log" >/dev/null 2>&1 &
  for _ in $(seq 60); do sql -e 'SELECT 1' >/dev/null 2>&1 && break; sleep 1; done
fi
sql -e "CREATE DATABASE IF NOT EXISTS h1003mt CHARACTER SET utf8mb4;
  CREATE USER IF NOT EXISTS 'h1003mt'@'127.0.0.1' IDENTIFIED BY 'h1003mt';
  GRANT ALL ON h1003mt.* TO 'h1003mt'@'127.0.0.1';"
sql --default-character-set=utf8mb4 h1003mt < "$here/../src/schema.sql"
sql --default-character-set=utf8mb4 h1003mt < "$here/messages.sql"
