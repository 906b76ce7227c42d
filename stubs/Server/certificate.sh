#!/usr/bin/env bash
# Makes the update-server replacement's TLS certificate for the program's hosts, and trusts it in
# a Mono certificate store of its own: run the program with XDG_CONFIG_HOME=FOLDER/config.
#   bash stubs/Server/certificate.sh FOLDER    writes FOLDER/server.pfx and FOLDER/config/.mono
set -euo pipefail
mkdir -p "$1"
cd "$1"
if [ ! -f server.pfx ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -keyout server.key -out server.pem -days 3650 -subj "/CN=Update server replacement" \
        -addext "subjectAltName=DNS:updates.example,DNS:records.example" 2> /dev/null
    openssl pkcs12 -export -in server.pem -inkey server.key -out server.pfx -passout pass: \
        -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1   # what Mono can read
    XDG_CONFIG_HOME=$PWD/config cert-sync --quiet --user server.pem
fi
