#!/usr/bin/env bash
# Starts the program against the radio stand-in: socat makes a pty pair, the stand-in serves one
# end from a memory image file, and the program's settings file points it at the other end.
#   bash stubs/run-with-radio.sh [IMAGE]    (default /tmp/lt778/radio.img, copied from stubs/sample.img)
set -e
cd "$(dirname "$0")/.."
dotnet build -v q -nologo src/EvneRia.csproj
dotnet build -v q -nologo stubs/RadioStandIn.csproj
link=/tmp/lt778
mkdir -p $link
image=${1:-$link/radio.img}
[ -e "$image" ] || cp stubs/sample.img "$image"
socat pty,rawer,link=$link/radio pty,rawer,link=$link/program & socat_pid=$!
trap 'kill $socat_pid $radio_pid 2>/dev/null' EXIT
while [ ! -e $link/radio ] || [ ! -e $link/program ]; do sleep 0.1; done
mono stubs/bin/Debug/net48/RadioStandIn.exe $link/radio "$image" & radio_pid=$!
ini=src/bin/Debug/net48/LT778Set.ini
language=$(tr '\r' '\n' < $ini 2>/dev/null | sed -n 3p)
printf '%s\r9600\r%s\r' $link/program "${language:-Chinese}" > $ini
mono src/bin/Debug/net48/EvneRia.exe
