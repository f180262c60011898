#!/usr/bin/env bash
# The README's start command: runs the program against the device stand-in (stubs/Device) on a
# virtual serial cable. It builds the LD_PRELOAD library, the program and the stand-in; socat
# links a pty pair, the program's end /dev/ttyUSB0, the stand-in's end stubs/build/device; the
# stand-in starts (its arguments, if any, are the firmware date YY M D) and reads front-panel
# lines such as "01 3" from this terminal; then the program starts with the library preloaded.
# When the program ends, the stand-in and socat end too.
set -euo pipefail
cd "$(dirname "$0")/.."
mkdir -p stubs/build
gcc -shared -fPIC -o stubs/build/libptyioctl.so stubs/ptyioctl.c -ldl
dotnet build src
dotnet build stubs/Device
trap 'kill $(jobs -p) 2> /dev/null' EXIT
rm -f stubs/build/device
socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link=stubs/build/device &
while [ ! -e stubs/build/device ]; do sleep 0.1; done
exec 3<&0
mono stubs/Device/bin/Debug/net48/Device.exe stubs/build/device "$@" <&3 &
LD_PRELOAD="$PWD/stubs/build/libptyioctl.so" mono src/bin/Debug/net48/AP_2511.exe < /dev/null
