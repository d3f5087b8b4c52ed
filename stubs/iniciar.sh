#!/usr/bin/env bash
# README's start command: builds, starts the stand-ins from stubs/, then SollaNix under Mono.
# Without a DISPLAY it runs under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
source stubs/servicios.sh
dotnet build SollaNix.sln >/dev/null
iniciar_impresora
iniciar_servidor
cd 001_SollaNix/bin/Debug/net48
preparar_rutas_windows "$PWD"
if [ -n "${DISPLAY:-}" ]; then mono SollaNix.exe; else xvfb-run -a mono SollaNix.exe; fi
