#!/usr/bin/env bash
# Starts one of the programs on Mono: ./start.sh ObtaVel | ./start.sh ProgramRestore [firma]
# Builds first when the program is not built yet; starts the SQL Server stand-in when it is not
# running; uses xvfb-run when there is no display.
set -e
cd "$(dirname "$0")"
prog="${1:-ObtaVel}"; shift || true
[ -f "bin/$prog.exe" ] || dotnet build ObtaVel.slnx -v q
# The program is Turkish: numbers and dates as on its users' computers. Set before the stand-ins start, so
# that the SMTP stand-in's certificate is trusted under the name Mono looks it up by in this locale.
export LANG=tr_TR.UTF-8
# Both programs reach their databases through the SQL Server stand-in; start it when it is not running.
stubs/SqlServerStandIn/start-standin.sh
# Mail goes to the SMTP stand-in; the program's settings point at it and at the exchange rate files in stubs/Kurlar.
stubs/SmtpStandIn/start-smtp.sh
csharp -r:System.Xml.Linq stubs/point-settings.csx
# Windows (integrated) login: Mono's SqlClient asks GSSAPI, whose NTLM mechanism (gss-ntlmssp) takes this
# user from a credentials file; the stand-in checks no password.
if [ -z "$NTLM_USER_FILE" ]; then
  export NTLM_USER_FILE="${SQLSTANDIN_DATA:-$HOME/.obtavel-sqlserver}/ntlm-user"
  [ -f "$NTLM_USER_FILE" ] || { mkdir -p "$(dirname "$NTLM_USER_FILE")"; echo "$(hostname):$(id -un):-" > "$NTLM_USER_FILE"; }
fi
# Mono reads a Windows path like C:\SQLYedek\Otomatik as one folder of that name in the working folder: link
# the Windows folders the programs use to the stand-in's drive C: (C/ in its data folder), so that a backup the
# server writes there is the file the program then looks for.
data="${SQLSTANDIN_DATA:-$HOME/.obtavel-sqlserver}"
mkdir -p "$data/C"; ln -sfn "$data/C" 'C:'
for d in 'SQLYedek' 'SQLYedek\Otomatik' 'SQLYedek\Otomatik\Loglar' 'SQLYedek\GeriYuklemeOncesi' 'Firmalar'; do
  c="$data/C/${d//\\//}"; mkdir -p "$c"
  # A folder the program made here before takes its files along.
  if [ -d "C:\\$d" ] && [ ! -L "C:\\$d" ]; then cp -an "C:\\$d/." "$c/"; rm -r "C:\\$d"; fi
  ln -sfn "$c" "C:\\$d"
done
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then exec mono "bin/$prog.exe" "$@"; else exec xvfb-run -a mono "bin/$prog.exe" "$@"; fi
