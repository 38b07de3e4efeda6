#!/usr/bin/env bash
# Starts the server stand-in (server.py) in the background on 127.0.0.1:PORT, serving the update
# files of LATEST_DIR. Makes a CA and a certificate for the three host names with openssl and has
# Mono trust that CA (cert-sync --user). Writes the server's pid to STATE_DIR/server.pid.
# Usage: start.sh PORT LATEST_DIR [STATE_DIR]
set -e
port=$1
latest=$(cd "$2" && pwd)
state=${3:-${TMPDIR:-/tmp}/cwfreak-stand-in}
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$state"
cd "$state"
openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.crt -days 30 -subj "/CN=CW Freak stand-in CA $(date +%s%N)" \
  -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" 2>/dev/null
openssl req -newkey rsa:2048 -nodes -keyout server.key -out server.csr -subj "/CN=www.ranking-host.example" 2>/dev/null
printf 'subjectAltName=DNS:www.ranking-host.example,DNS:www.calvotor.example,DNS:updates.example\nextendedKeyUsage=serverAuth\n' > ext.cnf
openssl x509 -req -in server.csr -CA ca.crt -CAkey ca.key -CAcreateserial -out server.crt -days 30 -extfile ext.cnf 2>/dev/null
cert-sync --quiet --user ca.crt
python3 "$here/server.py" "$port" server.crt server.key "$latest" > server.log 2>&1 &
echo $! > server.pid
for _ in $(seq 50); do
  (echo > "/dev/tcp/127.0.0.1/$port") 2>/dev/null && exit 0
  sleep 0.1
done
echo "the stand-in did not start; see $state/server.log" >&2
exit 1
