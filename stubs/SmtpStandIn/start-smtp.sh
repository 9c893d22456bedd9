#!/usr/bin/env bash
# Stands in for the mail server: starts bin/SmtpStandIn.exe in the background unless something already
# listens on 127.0.0.1:$SMTPSTANDIN_PORT, waits until it accepts connections, and makes its certificate
# trusted by this user's Mono, whose TLS (BTLS) takes its roots from ~/.config/.mono/new-certs/Trust
# (filled as cert-sync fills it).
# Settings (environment): SMTPSTANDIN_PORT (2525), SMTPSTANDIN_DATA (~/.obtavel-smtp),
# SMTPSTANDIN_USER (yedek@obtavel.test), SMTPSTANDIN_PASSWORD (ObtaVel.Smtp.2024).
set -e
root="$(cd "$(dirname "$0")/../.." && pwd)"
port="${SMTPSTANDIN_PORT:-2525}"
data="${SMTPSTANDIN_DATA:-$HOME/.obtavel-smtp}"
listening() { (echo > "/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
listening && exit 0
[ -f "$root/bin/SmtpStandIn.exe" ] || dotnet build "$root/ObtaVel.slnx" -v q
mkdir -p "$data"
nohup mono "$root/bin/SmtpStandIn.exe" --port "$port" --data "$data" --user "${SMTPSTANDIN_USER:-yedek@obtavel.test}" \
  --password "${SMTPSTANDIN_PASSWORD:-ObtaVel.Smtp.2024}" >> "$data/smtp.log" 2>&1 < /dev/null &
echo $! > "$data/smtp.pid"
for _ in $(seq 1 100); do listening && break; sleep 0.2; done
listening || { echo "SMTP stand-in did not start; see $data/smtp.log" >&2; exit 1; }
csharp -r:Mono.Security -e "Mono.Security.X509.X509StoreManager.NewCurrentUser.TrustedRoot.Import(new Mono.Security.X509.X509Certificate(System.Security.Cryptography.X509Certificates.X509Certificate.CreateFromCertFile(\"$data/smtp-cert.pem\").GetRawCertData()));"
echo "SMTP stand-in on 127.0.0.1:$port (mail: $data/mail, log: $data/smtp.log)"
