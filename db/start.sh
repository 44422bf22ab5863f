#!/usr/bin/env bash
# Starts the program's MariaDB on 127.0.0.1:3306 (lower_case_table_names=1), its data in .mariadb/.
# The first time it initialises the data folder, makes the user znhygl and loads db/schema.sql into
# the database znhygl.
set -euo pipefail
db=$(cd "$(dirname "$0")" && pwd)
data="$db/../.mariadb"
cnf="$data/my.cnf"
client=(mariadb --defaults-file="$cnf" -uroot)
mkdir -p "$data"
cat > "$cnf" <<CNF
[client]
socket=$data/mysqld.sock
default-character-set=utf8mb4
[mysqld]
user=root
datadir=$data/db
socket=$data/mysqld.sock
pid-file=$data/mysqld.pid
log-error=$data/error.log
bind-address=127.0.0.1
port=3306
lower_case_table_names=1
character-set-server=utf8mb4
collation-server=utf8mb4_general_ci
CNF
new=0
if [ ! -d "$data/db/mysql" ]; then
  mariadb-install-db --defaults-file="$cnf" --auth-root-authentication-method=socket >/dev/null
  new=1
fi
if ! "${client[@]}" -e 'select 1' >/dev/null 2>&1; then
  mariadbd --defaults-file="$cnf" >/dev/null 2>&1 &
  for _ in $(seq 60); do "${client[@]}" -e 'select 1' >/dev/null 2>&1 && break; sleep 1; done
fi
if [ "$new" = 1 ]; then
  "${client[@]}" -e "create user znhygl@'127.0.0.1' identified by 'znhygl'; create user znhygl@localhost identified by 'znhygl';
    grant all on *.* to znhygl@'127.0.0.1'; grant all on *.* to znhygl@localhost; create database znhygl;"
  "${client[@]}" znhygl < "$db/schema.sql"
fi
"${client[@]}" -e 'select 1' >/dev/null
