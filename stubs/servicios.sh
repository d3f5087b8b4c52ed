#!/usr/bin/env bash
# Stand-in environment for SollaNix on Linux: starts what the program needs from stubs/.
# Sourced by stubs/iniciar.sh (start the program) and stubs/probar.sh (run the tests).
#  - the CUPS PDF printer as default printer (printed pages land as PDFs in $HOME/PDF),
#  - the server replacement (main Web API, e-invoicing gateway and SMTP server) from stubs/Servidor,
#  - stubs/bin on PATH (stand-ins for Windows commands the program runs, such as `sc`).
raiz="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
export MONO_IOMAP=all
export PATH="$raiz/stubs/bin:$PATH"

# The program writes to Windows paths such as c:\xmlpos\codigoqr.jpg and c:\xmlPos\modifica.sql.
# Under MONO_IOMAP=all Mono turns the backslashes into folders below the working folder, but keeps
# the case and the drive: every spelling (c:/xmlpos, c:/xmlPos, C:/xmlpos) must exist there.
preparar_rutas_windows() {
  mkdir -p "$1/c:/xmlpos"
  [ -e "$1/c:/xmlPos" ] || ln -s xmlpos "$1/c:/xmlPos"
  [ -e "$1/C:" ] || ln -s c: "$1/C:"
}

iniciar_impresora() {
  command -v cupsd >/dev/null || return 0
  # lpstat -r answers 0 whether the scheduler runs or not: its words tell.
  if ! lpstat -r 2>/dev/null | grep -q "^scheduler is running"; then
    (cupsd >/dev/null 2>&1 || true)
    for _ in $(seq 1 20); do lpstat -r 2>/dev/null | grep -q "^scheduler is running" && break; sleep 0.5; done
  fi
  if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd || true
  fi
  lpadmin -d PDF || true
}

iniciar_servidor() {
  local exe="$raiz/stubs/Servidor/bin/Debug/net48/Servidor.exe"
  [ -f "$exe" ] || return 0
  [ -f "$raiz/stubs/Servidor/certificado.sh" ] && bash "$raiz/stubs/Servidor/certificado.sh"
  if ! (exec 3<>/dev/tcp/127.0.0.1/5080) 2>/dev/null; then
    (cd "$(dirname "$exe")"; nohup mono "$exe" >"${TMPDIR:-/tmp}/sollanix-servidor.log" 2>&1 & echo $! > "${TMPDIR:-/tmp}/sollanix-servidor.pid")
    for _ in $(seq 1 40); do (exec 3<>/dev/tcp/127.0.0.1/5080) 2>/dev/null && break; sleep 0.5; done
  fi
}

detener_servidor() {
  local pid="${TMPDIR:-/tmp}/sollanix-servidor.pid"
  [ -f "$pid" ] && kill "$(cat "$pid")" 2>/dev/null; rm -f "$pid"; return 0
}
