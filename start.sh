#!/usr/bin/env bash
# ./start.sh <PluginClass> <user> <password>
# Builds, starts the trade server stand-in on 127.0.0.1 and runs the plug-in through the Launcher.
set -euo pipefail
cd "$(dirname "$0")"
if [ $# -ne 3 ]; then
    echo "usage: ./start.sh <PluginClass> <user> <password>   (e.g. ./start.sh BankInterfacePlugin 1001 111111)" >&2
    exit 2
fi
dotnet build Launcher/Launcher.csproj -nologo -v q >/dev/null
dotnet build stubs/TradeServer/TradeServer.csproj -nologo -v q >/dev/null
export MONO_IOMAP=all
mono stubs/TradeServer/bin/Debug/net48/TradeServer.exe &
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT
sleep 2
RUN=""
if [ -z "${DISPLAY:-}" ]; then RUN="xvfb-run -a"; fi
cd Launcher/bin/Debug/net48
$RUN mono Launcher.exe "$@"
