#!/bin/bash
# Installs what is missing, builds, and runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"
.ci/install
if [ -z "$DISPLAY" ]; then
    Xvfb :98 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    trap "kill $!" EXIT
    export DISPLAY=:98
fi
export MONO_IOMAP=all LD_PRELOAD=$PWD/stubs/ptyshim/ptyshim.so
dotnet test tests/WelveRen.Tests
