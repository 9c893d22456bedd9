#!/usr/bin/env bash
# Stands in for starting the SQL Server service: starts bin/SqlServerStandIn.exe in the background
# unless something already listens on 127.0.0.1:$SQLSTANDIN_PORT, and waits until it accepts connections.
# Settings (environment): SQLSTANDIN_PORT (1433), SQLSTANDIN_DATA (~/.obtavel-sqlserver),
# SQLSTANDIN_SA_PASSWORD (ObtaVel.Sa.2024), SQLSTANDIN_BROWSER (1: also answer as the SQL Server Browser on
# UDP 1434, so ".\SQLEXPRESS" reaches this stand-in; off by default: the tests' stand-in takes that port).
set -e
root="$(cd "$(dirname "$0")/../.." && pwd)"
port="${SQLSTANDIN_PORT:-1433}"
data="${SQLSTANDIN_DATA:-$HOME/.obtavel-sqlserver}"
pw="${SQLSTANDIN_SA_PASSWORD:-ObtaVel.Sa.2024}"
listening() { (echo > "/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
listening && exit 0
[ -f "$root/bin/SqlServerStandIn.exe" ] || dotnet build "$root/ObtaVel.slnx" -v q
mkdir -p "$data"
args=(--port "$port" --data "$data" --sa-password "$pw")
if [ "${SQLSTANDIN_BROWSER:-}" = 1 ]; then args+=(--browser); fi
# The template backup is made from the schema script when it is there.
if [ -f "$root/002_ObtaVel/src/DBModel.sql" ]; then
  args+=(--template "$root/002_ObtaVel/src/DBModel.sql" --template-copy "$root/bin/VeritabaniSablonu/TalneVel_Sablon.bak")
fi
nohup mono "$root/bin/SqlServerStandIn.exe" "${args[@]}" >> "$data/standin.log" 2>&1 < /dev/null &
echo $! > "$data/standin.pid"
for _ in $(seq 1 100); do listening && { echo "SQL Server stand-in on 127.0.0.1:$port (data: $data, log: $data/standin.log)"; exit 0; }; sleep 0.2; done
echo "SQL Server stand-in did not start; see $data/standin.log" >&2
exit 1
