#!/bin/bash
# Starts MariaDB on 127.0.0.1:3306 (root, no password) unless it runs, then loads db/schema.sql and db/sample.sql.
set -e
cd "$(dirname "$0")"
D=${BULKMAILER_DB_DIR:-$HOME/.bulkmailer-db}
Up() { mariadb-admin -h127.0.0.1 -uroot ping >/dev/null 2>&1; }
if ! Up; then
    mkdir -p "$D"
    [ -d "$D/mysql" ] || mariadb-install-db --user=root --datadir="$D" --auth-root-authentication-method=normal >>"$D/log" 2>&1
    mariadbd --user=root --datadir="$D" --socket="$D/sock" --port=3306 --bind-address=127.0.0.1 >>"$D/log" 2>&1 &
    for i in $(seq 60); do Up && break; sleep 1; done
fi
mariadb -h127.0.0.1 -uroot < schema.sql
mariadb -h127.0.0.1 -uroot < sample.sql
