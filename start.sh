#!/bin/bash
# Builds the site, then serves src/ with fastcgi-mono-server4 behind nginx on http://127.0.0.1:8080.
set -e
cd "$(dirname "$0")"
dotnet build src/vbPanelSnippet.csproj
fastcgi-mono-server4 --applications=/:"$PWD/src" --socket=tcp:127.0.0.1:9000 &
trap "kill $!" EXIT
nginx -p "$PWD" -c nginx.conf
