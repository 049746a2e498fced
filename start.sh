#!/bin/bash
# Builds the program and its stand-ins, starts the stand-in server and the stand-in terminal (on a
# socat pseudo-terminal pair whose other end is /dev/ttyS7, port 7 in the port chooser), and runs
# WelveRen.exe under Mono in run/ (under Xvfb when there is no display).
set -e
cd "$(dirname "$0")"
.ci/install --printer
dotnet build -nologo -v q src/WelveRen.csproj
dotnet build -nologo -v q stubs/StandIn/StandIn.csproj
dotnet build -nologo -v q stubs/EguTerminal/EguTerminal.csproj
# The program's folders: Winner's saved games (progs) and system library (sportToto\wlib, a
# name Mono takes literally).
mkdir -p run/progs 'run/sportToto\wlib'
pids=""
trap 'kill $pids 2>/dev/null' EXIT
mono stubs/StandIn/bin/Debug/net48/StandIn.exe http://127.0.0.1:8731/ stubs/StandIn/data >run/standin.log 2>&1 &
pids="$pids $!"
rm -f /dev/ttyS7 run/egu-terminal
socat pty,raw,echo=0,link=/dev/ttyS7 pty,raw,echo=0,link=run/egu-terminal &
pids="$pids $!"
while [ ! -e /dev/ttyS7 ] || [ ! -e run/egu-terminal ]; do sleep 0.1; done
LD_PRELOAD=$PWD/stubs/ptyshim/ptyshim.so mono stubs/EguTerminal/bin/Debug/net48/EguTerminal.exe run/egu-terminal >run/egu-terminal.log 2>&1 &
pids="$pids $!"
if [ -z "$DISPLAY" ]; then
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    pids="$pids $!"
    export DISPLAY=:99
fi
cd run
MONO_IOMAP=all LD_PRELOAD=$PWD/../stubs/ptyshim/ptyshim.so mono ../src/bin/Debug/net48/WelveRen.exe
