#!/usr/bin/env bash
# The README's test command: builds the LD_PRELOAD library that lets Mono's SerialPort open a
# pseudo-terminal, then runs the tests under Xvfb with it preloaded. Each test links its own
# virtual cable with socat and starts its own device stand-in (stubs/Device).
set -euo pipefail
cd "$(dirname "$0")/.."
mkdir -p stubs/build
gcc -shared -fPIC -o stubs/build/libptyioctl.so stubs/ptyioctl.c -ldl
LD_PRELOAD="$PWD/stubs/build/libptyioctl.so" xvfb-run -a dotnet test tests/AP_2511.Tests
