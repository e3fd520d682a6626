#!/usr/bin/env bash
# Starts the add-in on this machine (README "Start"): builds the solution, starts the Bridania API stand-in on 127.0.0.1:5080
# in the background (the add-in's Bridania.Revit.AddIn.V5.dll.config has ApiUrl http://127.0.0.1:5080), runs the Revit host
# (stubs/RevitHost) with the command given, if any, then stops the API stand-in. Exits with the host's exit code.
# Usage: stubs/RevitHost/start.sh [CommandClassName]
#   API_ARGS passes options to the API stand-in, e.g. API_ARGS="--latest-version 9.0 --download-url https://bridania.nl"
set -euo pipefail
cd "$(dirname "$0")/../.."
dotnet build Bridania.Revit.sln -nologo -v quiet -clp:ErrorsOnly
mono stubs/BridaniaApi/bin/Debug/net48/Bridania.Api.StandIn.exe --port 5080 ${API_ARGS:-} </dev/null &
api=$!
trap 'kill $api' EXIT
until (: </dev/tcp/127.0.0.1/5080) 2>/dev/null; do kill -0 $api; sleep 0.2; done
mono stubs/RevitHost/bin/Debug/net48/Bridania.RevitHost.exe "$@"
