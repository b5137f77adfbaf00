#!/bin/bash
# STAND-IN for the Tally accounting program: sets up and starts it (run as root; safe to run again).
# Installs MariaDB and unixODBC with the MariaDB ODBC driver, creates the database `tally` (tally.sql: Company,
# Ledger, vouchers, seed) and the ODBC data source TallyODBCDSN+TallyODBCPort (TallyODBC64_9000) over it, builds
# TallyServer.exe and starts it in the background on TallyODBCServer:TallyODBCPort. Settings come from
# 002_BeltaRia/App.config. Needs mono and the dotnet SDK (as the rest of the project).
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
config="$root/002_BeltaRia/App.config"
setting() { sed -n "s/.*key=\"$1\" value=\"\([^\"]*\)\".*/\1/p" "$config"; }
server=$(setting TallyODBCServer); port=$(setting TallyODBCPort); dsn=$(setting TallyODBCDSN)$port

missing=""
for p in mariadb-server unixodbc odbc-mariadb; do dpkg -s $p >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi

mysqladmin ping >/dev/null 2>&1 || service mariadb start >/dev/null || (mysqld_safe >/dev/null 2>&1 &)
i=0; until mysqladmin ping >/dev/null 2>&1; do i=$((i+1)); [ $i -gt 30 ] && { echo "MariaDB did not start" >&2; exit 1; }; sleep 1; done
mysql -e "CREATE DATABASE IF NOT EXISTS tally; CREATE USER IF NOT EXISTS 'tally'@'localhost' IDENTIFIED BY 'tally'; GRANT ALL ON tally.* TO 'tally'@'localhost';"
mysql tally < "$here/tally.sql"

odbcinst -q -d -n "MariaDB Unicode" >/dev/null 2>&1 || printf '[MariaDB Unicode]\nDriver=libmaodbc.so\n' | odbcinst -i -d -r >/dev/null
grep -q "^\[$dsn\]" /etc/odbc.ini 2>/dev/null || printf '\n[%s]\nDriver=MariaDB Unicode\nServer=localhost\nPort=3306\nDatabase=tally\nUser=tally\nPassword=tally\n' "$dsn" >> /etc/odbc.ini

exe="$here/bin/TallyServer.exe"
if [ ! -f "$exe" ] || [ -n "$(find "$here" -maxdepth 1 -name '*.cs' -newer "$exe")" ]; then
  dotnet build "$here/TallyServer.csproj" -nologo -v q >/dev/null
fi
listening() { (exec 3<>"/dev/tcp/$server/$port") 2>/dev/null; }
if ! listening; then
  nohup mono "$exe" "$config" > "$here/bin/TallyServer.log" 2>&1 &
  i=0; until listening; do
    i=$((i+1)); [ $i -gt 30 ] && { echo "Tally stand-in did not start, see $here/bin/TallyServer.log" >&2; exit 1; }; sleep 1
  done
fi
echo "Tally stand-in on http://$server:$port, ODBC data source $dsn"
