#!/usr/bin/env bash
# Starts one of the programs on Mono: ./start.sh ObtaVel | ./start.sh ProgramRestore [firma]
# Builds first when the program is not built yet; starts the SQL Server stand-in when it is not
# running; uses xvfb-run when there is no display.
set -e
cd "$(dirname "$0")"
prog="${1:-ObtaVel}"; shift || true
[ -f "bin/$prog.exe" ] || dotnet build ObtaVel.slnx -v q
# Both programs reach their databases through the SQL Server stand-in; start it when it is not running.
stubs/SqlServerStandIn/start-standin.sh
# On the main computer the program and SQL Server share the C: drive. Mono takes C:\... paths as names in
# the working folder: folders as they are ("C:\SQLYedek\Otomatik"), files with MONO_IOMAP as "C:/SQLYedek/...";
# both lead to the stand-in's C: folder, so the program finds the backups the stand-in writes.
data="${SQLSTANDIN_DATA:-$HOME/.obtavel-sqlserver}"
mkdir -p "$data/C/SQLYedek/Otomatik/Loglar"
ln -sfn "$data/C" 'C:'
ln -sfn "$data/C/SQLYedek/Otomatik" 'C:\SQLYedek\Otomatik'
ln -sfn "$data/C/SQLYedek/Otomatik/Loglar" 'C:\SQLYedek\Otomatik\Loglar'
# Mail goes to the SMTP stand-in; the program's settings point at it and at the exchange rate files in stubs/Kurlar.
stubs/SmtpStandIn/start-smtp.sh
csharp -r:System.Xml.Linq stubs/point-settings.csx
# Windows (integrated) login: Mono's SqlClient asks GSSAPI, whose NTLM mechanism (gss-ntlmssp) takes this
# user from a credentials file; the stand-in checks no password.
if [ -z "$NTLM_USER_FILE" ]; then
  export NTLM_USER_FILE="${SQLSTANDIN_DATA:-$HOME/.obtavel-sqlserver}/ntlm-user"
  [ -f "$NTLM_USER_FILE" ] || { mkdir -p "$(dirname "$NTLM_USER_FILE")"; echo "$(hostname):$(id -un):-" > "$NTLM_USER_FILE"; }
fi
export MONO_IOMAP=all
# The program is Turkish: numbers and dates as on its users' computers.
export LANG=tr_TR.UTF-8
if [ -n "$DISPLAY" ]; then exec mono "bin/$prog.exe" "$@"; else exec xvfb-run -a mono "bin/$prog.exe" "$@"; fi
