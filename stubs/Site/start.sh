#!/usr/bin/env bash
# Starts the site stand-in on https://localhost (port 443) in the background and waits until it
# answers. The first start makes its certificate and has it trusted by the system and by Mono.
set -euo pipefail
cd "$(dirname "$0")"
if [ ! -f site.crt ] || [ ! -f site.key ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=localhost" \
    -addext "subjectAltName=DNS:localhost" -keyout site.key -out site.crt 2>/dev/null
fi
if ! cmp -s site.crt /usr/local/share/ca-certificates/backend-site-stand-in.crt; then
  cp site.crt /usr/local/share/ca-certificates/backend-site-stand-in.crt
  update-ca-certificates >/dev/null
  cert-sync --quiet /etc/ssl/certs/ca-certificates.crt
fi
if [ -f site.pid ] && kill -0 "$(cat site.pid)" 2>/dev/null; then kill "$(cat site.pid)"; sleep 1; fi
dotnet build -v q -nologo -o bin/site Site.csproj >/dev/null
nohup dotnet bin/site/Site.dll > site.log 2>&1 &
echo $! > site.pid
for _ in $(seq 1 60); do
  if curl -s -o /dev/null https://localhost/dav/; then echo "site stand-in: https://localhost (log: stubs/Site/site.log)"; exit 0; fi
  sleep 1
done
cat site.log; exit 1
