#!/usr/bin/env bash
# Part of the server replacement for SollaNix's e-invoicing gateway (a stand-in written from the
# client's calls): the TLS certificate of its small SMTP server (ServidorSmtp.cs).
# SollaNix sends mail with SmtpClient and EnableSsl = true, i.e. STARTTLS, and Mono must trust the
# server's certificate. This script, run before the server:
#  1. when the certificate is absent, makes a self-signed one for localhost / 127.0.0.1 with openssl
#     and keeps it as a PFX (no password) the server loads: $SOLLANIX_SMTP_PFX, by default
#     stubs/Servidor/bin/smtp.pfx (bin/ is ignored by git; the server looks beside its exe and in
#     the folders above it), with the public certificate beside it as smtp.crt;
#  2. makes the system and Mono trust it: copies the PEM to /usr/local/share/ca-certificates/,
#     runs update-ca-certificates, then cert-sync on /etc/ssl/certs/ca-certificates.crt.
# Running it again does nothing unless the certificate or its trust is missing. Needs root for step 2.
set -euo pipefail
carpeta="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
pfx="${SOLLANIX_SMTP_PFX:-$carpeta/bin/smtp.pfx}"
crt="${pfx%.*}.crt"
confianza=/usr/local/share/ca-certificates/sollanix-smtp.crt

if [ ! -s "$pfx" ] || [ ! -s "$crt" ]; then
  mkdir -p "$(dirname "$pfx")"
  tmp="$(mktemp -d)"
  trap 'rm -rf "$tmp"' EXIT
  openssl req -x509 -newkey rsa:2048 -nodes -sha256 -days 3650 \
    -keyout "$tmp/clave.pem" -out "$tmp/cert.pem" \
    -subj "/CN=localhost/O=SollaNix servidor de reemplazo" \
    -addext "subjectAltName=DNS:localhost,IP:127.0.0.1,DNS:127.0.0.1" \
    -addext "basicConstraints=critical,CA:TRUE" \
    -addext "keyUsage=critical,digitalSignature,keyEncipherment,keyCertSign" \
    -addext "extendedKeyUsage=serverAuth" >/dev/null 2>&1
  # Mono 6.8 reads only the classic PKCS#12 encryption (3DES, SHA1 MAC), not OpenSSL 3's default.
  openssl pkcs12 -export -in "$tmp/cert.pem" -inkey "$tmp/clave.pem" -out "$pfx.tmp" -passout pass: \
    -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -name "SollaNix SMTP"
  cp "$tmp/cert.pem" "$crt"
  mv "$pfx.tmp" "$pfx"
  echo "certificado.sh: new certificate $pfx"
fi

# Trust: system store first, then Mono's store (cert-sync copies the system bundle into it).
if ! cmp -s "$crt" "$confianza" 2>/dev/null; then
  mkdir -p "$(dirname "$confianza")"
  cp "$crt" "$confianza"
  update-ca-certificates >/dev/null 2>&1 || update-ca-certificates
  cert-sync --quiet /etc/ssl/certs/ca-certificates.crt >/dev/null 2>&1 || cert-sync /etc/ssl/certs/ca-certificates.crt
  echo "certificado.sh: $crt is now trusted by the system and by Mono"
elif ! grep -q "$(sed -n 2p "$crt")" /etc/ssl/certs/ca-certificates.crt 2>/dev/null; then
  update-ca-certificates >/dev/null 2>&1 || update-ca-certificates
  cert-sync --quiet /etc/ssl/certs/ca-certificates.crt >/dev/null 2>&1 || cert-sync /etc/ssl/certs/ca-certificates.crt
fi
