#!/bin/sh
# Starts DaldeVia with its stand-ins: the DaldeVia service (and the map) on 127.0.0.1:8734, the camera
# pointed at the picture given as first argument, and the browser stand-in on the PATH.
set -e
cd "$(dirname "$0")"
dotnet build src/DaldeVia.csproj -v q -nologo
dotnet build stubs/DaldeViaService/DaldeViaService.csproj -v q -nologo
APP=src/bin/Debug/net48

setting() {
    sed -i "/<setting name=\"$1\"/d; s|</appSettings>|  <setting name=\"$1\" value=\"$2\" />\n  </appSettings>|" $APP/DaldeVia.exe.config
}
setting ServiceUrl "http://127.0.0.1:8734/DaldeVia.WCF"
setting MapUrl "http://127.0.0.1:8734/map?center=#geo#\&amp;zoom=14\&amp;size=512x512"

mono stubs/DaldeViaService/bin/Debug/net48/DaldeViaService.exe http://127.0.0.1:8734/ &
SERVICE=$!
trap 'kill $SERVICE' EXIT INT TERM

export DALDEVIA_CAMERA="${1:-$DALDEVIA_CAMERA}"
export PATH="$PWD/stubs/browser:$PATH"
if [ -n "$DISPLAY" ]; then
    mono $APP/DaldeVia.exe
else
    xvfb-run -a -s "-screen 0 800x600x24" mono $APP/DaldeVia.exe
fi
