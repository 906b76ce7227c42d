#!/usr/bin/env bash
# Starts the program with the stand-ins of stubs/, in the working folder run/ (or $WORK):
# the reader stand-in on COM5 (a pseudo-terminal made by socat), the update-server replacement
# on 127.0.0.1:$PORT as the program's http_proxy (its TLS certificate trusted through
# XDG_CONFIG_HOME, see stubs/Server/certificate.sh), the Bluetooth devices file bluetooth.txt,
# ALSA's null device for its sounds.
#   bash stubs/start.sh                      reader holding stubs/Reader/sample.transponder
#   bash stubs/start.sh READER-OPTIONS...    e.g. --transponder FILE, --app 5.4, --rt150, --reject-slices;
#                                            options replace the sample: --app 5.5 alone, no transponder
# Where there is no display: xvfb-run -a bash stubs/start.sh
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
work=${WORK:-$root/run}
port=${PORT:-8765}
dotnet build "$root/src" -nologo -v q > /dev/null
dotnet build "$root/stubs/Reader" -nologo -v q > /dev/null
dotnet build "$root/stubs/Server" -nologo -v q > /dev/null
mkdir -p "$work"
gcc -shared -fPIC -o "$work/libmodemlines.so" "$root/stubs/modemlines.c" -ldl
bash "$root/stubs/Server/certificate.sh" "$work/tls"
cd "$work"
[ -f bluetooth.txt ] || echo "00:11:22:33:44:55;RT100;1234;False" > bluetooth.txt

[ $# -gt 0 ] || set -- --transponder "$root/stubs/Reader/sample.transponder"
socat pty,link=COM5,rawer EXEC:"mono $root/stubs/Reader/bin/Debug/net48/Reader.exe COM5 $*" &
reader=$!
mono "$root/stubs/Server/bin/Debug/net48/Server.exe" "$port" "${DATA:-$root/stubs/Server/data}" "$work/tls/server.pfx" &
server=$!
trap 'kill $reader $server 2> /dev/null' EXIT
sleep 1

http_proxy=http://127.0.0.1:$port XDG_CONFIG_HOME=$work/tls/config LD_PRELOAD=$work/libmodemlines.so ALSA_CONFIG_PATH=$root/stubs/asound.conf mono "$root/src/bin/Debug/net48/PelteVio.exe"
