#!/bin/bash
# Installs what the program and its tests need and is missing (Mono, Xvfb, MariaDB, arj),
# starts MariaDB and creates the program's database user. Safe to run again.
set -e
missing=""
for p in mono-complete xvfb xauth mariadb-server arj; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
# The MySQL connector needs this mode of MariaDB 10.11 (see ../shared/BUILD.md).
conf=/etc/mysql/mariadb.conf.d/90-registration.cnf
if [ ! -f "$conf" ]; then
    printf '[mariadbd]\nold_mode=NO_NULL_COLLATION_IDS\n' > "$conf"
    service mariadb restart >/dev/null 2>&1 || true
fi
mysqladmin ping >/dev/null 2>&1 || service mariadb start >/dev/null
for i in $(seq 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
# The user of the program's config file and of the tests; the databases are created by the program.
mysql -e "CREATE USER IF NOT EXISTS 'registration'@'localhost' IDENTIFIED BY 'registration';
          CREATE USER IF NOT EXISTS 'registration'@'127.0.0.1' IDENTIFIED BY 'registration';
          GRANT ALL PRIVILEGES ON \`daldenia\\_%\`.* TO 'registration'@'localhost';
          GRANT ALL PRIVILEGES ON \`daldenia\\_%\`.* TO 'registration'@'127.0.0.1';"
