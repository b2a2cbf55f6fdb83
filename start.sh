#!/usr/bin/env bash
# Starts the back-end stand-in on 127.0.0.1:5080 and the app (Program.Main through the iOS host
# stand-in). The brand comes from the bundle id: IOSHOST_BUNDLE_ID=sylevel.lorsario.jaltarix ./start.sh
set -euo pipefail
cd "$(dirname "$0")"
dotnet build 005_SyleVelLorsaRioMobileAppsCore/SyleVel.LorsaRio.MobileApps.Core.csproj -v:q -nologo -clp:ErrorsOnly
dotnet build stubs/BackEnd/BackEnd.csproj -v:q -nologo -clp:ErrorsOnly
dotnet run --no-build --project stubs/BackEnd -- --urls http://127.0.0.1:5080 &
backend=$!
trap 'kill $backend' EXIT
sleep 3
dotnet run --no-build --project 005_SyleVelLorsaRioMobileAppsCore
