#!/usr/bin/env bash
# Installs and starts PostgreSQL (scripts/setup.sh), the Main server stand-in (stubs/MainServer, 127.0.0.1:8081) and the POS server (port 7001, console mode).
# Data: MIDAREX_DATA (POS app data, logs, overrides; default /tmp/midarex), MAIN_DATA (stand-in; default /tmp/mainserver).
# Stop with Ctrl+C (the stand-in is stopped with it).
set -euo pipefail
cd "$(dirname "$0")/.."
export MIDAREX_DATA="${MIDAREX_DATA:-/tmp/midarex}"
MAIN_DATA="${MAIN_DATA:-/tmp/mainserver}"
bash scripts/setup.sh
dotnet build stubs/MainServer/MainServer.csproj -v q -nologo
dotnet build 007_FrontApi/Quarimex.Pos.Host.csproj -v q -nologo
mono stubs/MainServer/bin/Debug/net48/MainServer.exe 8081 "$MAIN_DATA" &
MAIN_PID=$!
trap 'kill $MAIN_PID 2>/dev/null || true' EXIT
cd 007_FrontApi/bin/Debug/net48
mono Quarimex.Pos.Host.exe
