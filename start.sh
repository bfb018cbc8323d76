#!/usr/bin/env bash
# Builds the client and the server stand-in, starts the stand-in on 127.0.0.1:4000 with its sample
# data, then the client; the stand-in stops when the client closes.
set -e
cd "$(dirname "$0")"
dotnet build src/VisulogWeb/VisulogWeb.csproj -nologo -v q
dotnet build stubs/server/Server.csproj -nologo -v q
mono stubs/server/bin/Debug/net48/VisulogServer.exe 4000 stubs/server/logger.dat &
trap "kill $!" EXIT
sleep 1
if [ -n "${DISPLAY:-}" ]; then
	mono src/VisulogWeb/bin/Debug/net48/VisulogWeb.exe
else
	xvfb-run -a -s "-screen 0 1280x1024x24" mono src/VisulogWeb/bin/Debug/net48/VisulogWeb.exe
fi
