#!/usr/bin/env bash
# Sets up the Firebird 3 database of Teldalia on this machine (run as root):
# installs Debian's firebird3.0-server if missing, sets the SYSDBA password, starts the server on
# localhost (without systemd: the package's init script starts fbguard, which runs the server) and
# creates the database from teldalia.sql beside this script. With --recreate an existing database
# is dropped first.
#   FB_PASSWORD  SYSDBA password (default masterkey)
#   FB_DATABASE  database file (default /var/lib/firebird/3.0/data/teldalia.fdb)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
pw="${FB_PASSWORD:-masterkey}"
db="${FB_DATABASE:-/var/lib/firebird/3.0/data/teldalia.fdb}"
secdb=/var/lib/firebird/3.0/system/security3.fdb

if ! [ -x /usr/sbin/fbguard ] || ! command -v isql-fb >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq firebird3.0-server firebird3.0-utils >/dev/null
fi

svc() { fbsvcmgr localhost:service_mgr user SYSDBA password "$pw" info_server_version >/dev/null 2>&1; }
if pidof /usr/sbin/fbguard >/dev/null && ! svc; then
  /etc/init.d/firebird3.0 stop >/dev/null   # the password is set below with the server stopped
fi
if ! pidof /usr/sbin/fbguard >/dev/null; then
  # With the server stopped the security database is opened directly (embedded, as firebird).
  echo "create or alter user SYSDBA password '$pw' using plugin Srp; commit;" |
    runuser -u firebird -- isql-fb -q -user SYSDBA "$secdb"
  /etc/init.d/firebird3.0 start >/dev/null
fi
sed -i "s/^ISC_PASSWORD=.*/ISC_PASSWORD=\"$pw\"/" /etc/firebird/3.0/SYSDBA.password

for i in $(seq 1 30); do svc && break; sleep 1; done

if [ "${1:-}" = "--recreate" ] && [ -e "$db" ]; then
  echo "drop database;" | isql-fb -q -user SYSDBA -password "$pw" "localhost:$db"
fi
if ! [ -e "$db" ]; then
  { echo "create database 'localhost:$db' user 'SYSDBA' password '$pw' default character set UTF8;"
    cat "$here/teldalia.sql"; } | isql-fb -q -bail -user SYSDBA -password "$pw"
fi
echo "Firebird: localhost:$db (SYSDBA/$pw)"
