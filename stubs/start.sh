#!/bin/bash
# Starts the program on a stand-in serial line: the serial adapter is a socat
# pseudo-terminal pair (the program's end linked as $PORT, which Mono lists as a
# port) with libptyioctl.so preloaded, and the WiFi module is module.py, which runs
# in the foreground. The program shows on $DISPLAY, else on Xvfb.
set -e
cd "$(dirname "$0")/.."
PORT=${PORT:-/dev/ttyUSB9}
MODULE_END=${MODULE_END:-/tmp/wifi-module}
dotnet build -c Release WiFiModuleProtocolTester.csproj
gcc -shared -fPIC -o bin/libptyioctl.so stubs/ptyioctl.c -ldl
socat pty,raw,echo=0,link="$PORT" pty,raw,echo=0,link="$MODULE_END" &
SOCAT=$!
trap 'kill $APP $SOCAT 2>/dev/null' EXIT
while [ ! -e "$PORT" ] || [ ! -e "$MODULE_END" ]; do sleep 0.1; done
if [ -n "$DISPLAY" ]; then RUN=; else RUN="xvfb-run -a"; fi
LD_PRELOAD=$PWD/bin/libptyioctl.so $RUN mono bin/Release/net48/WiFiModuleProtocolTester.exe &
APP=$!
echo "program started; serial port $PORT; module stand-in on $MODULE_END"
python3 stubs/module.py "$MODULE_END"
