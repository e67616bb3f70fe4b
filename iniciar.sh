#!/usr/bin/env bash
# Arranca el programa en esta máquina: lo compila, crea la base con el esquema donde Interfaz la
# busca en Mono si aún no existe, y ejecuta Windows.exe con Mono (con xvfb-run si no hay pantalla).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Windows/Windows.csproj -nologo -v q -clp:ErrorsOnly
carpeta="${XDG_CONFIG_HOME:-$HOME/.config}/cavidace"
if [ ! -f "$carpeta/cavidace.mdb" ]; then
    mkdir -p "$carpeta"
    sqlite3 "$carpeta/cavidace.mdb" < Controlador/cavidace.sql
fi
programa=Windows/bin/Debug/net48/Windows.exe
if [ -n "${DISPLAY:-}" ]; then
    exec mono "$programa"
else
    exec xvfb-run -a mono "$programa"
fi
