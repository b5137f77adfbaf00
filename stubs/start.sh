#!/bin/bash
# Starts the stand-ins for the hosts this program talks to (run as root from anywhere; safe to run again):
#   the Tally stand-in (MariaDB, ODBC data source, listener on 9000)  stubs/TallyServer/setup.sh
#   the school ERP's web services (SOAP on 8085, SQLite erp.db)      bin/ErpServer.exe
#   the version server (static files of stubs/VersionServer on 8086)
# Expects the solution built (dotnet build BeltaRia.sln).
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
wait_for() { i=0; until listening $1; do i=$((i+1)); [ $i -gt 30 ] && { echo "$2 did not start" >&2; exit 1; }; sleep 1; done; }

"$root/stubs/TallyServer/setup.sh"

if [ -f "$root/bin/ErpServer.exe" ] && ! listening 8085; then
  (cd "$root/bin" && nohup mono ErpServer.exe 8085 > ErpServer.log 2>&1 &)
  wait_for 8085 "ERP stand-in"
fi

if ! listening 8086; then
  nohup python3 -m http.server 8086 --bind 127.0.0.1 --directory "$root/stubs/VersionServer" > "$root/bin/VersionServer.log" 2>&1 &
  wait_for 8086 "Version server"
fi
echo "Stand-ins running: ERP http://localhost:8085, Tally http://localhost:9000, versions http://localhost:8086"
