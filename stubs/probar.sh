#!/usr/bin/env bash
# README's test command: builds everything, starts the stand-ins and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
source stubs/servicios.sh
dotnet build SollaNix.sln
iniciar_impresora
iniciar_servidor
trap detener_servidor EXIT
# A test that hangs is stopped and named after ten minutes, instead of holding the run.
xvfb-run -a dotnet test tests/SollaNix.Tests/SollaNix.Tests.csproj --no-build --blame-hang-timeout 10m --blame-hang-dump-type none
