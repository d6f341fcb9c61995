#!/bin/sh
# Starts PrileRex with its stand-ins: the board on a pseudo-terminal sending 17-channel scope frames
# (its path is printed: type it into serialCtrl's Port box and press Open), the vendor's web server
# as the HTTP proxy, the shim that lets Mono open the pseudo-terminal, and a null sound card. Without a display it runs
# under Xvfb.
set -e
cd "$(dirname "$0")/.."
root=$(pwd)
dotnet build src/PrileRex.csproj -v q -nologo
gcc -shared -fPIC -o stubs/ttyshim.so stubs/ttyshim.c -ldl
board=$(mktemp)
python3 stubs/webserver.py 8099 &
web_pid=$!
python3 stubs/board.py --scope 17 < /dev/null > "$board" &
board_pid=$!
trap 'kill $web_pid $board_pid' EXIT
sleep 1
echo "stand-in board on $(head -1 "$board")"
cd src/bin/Debug/net48
export http_proxy=http://127.0.0.1:8099 LD_PRELOAD="$root/stubs/ttyshim.so" ALSA_CONFIG_PATH="$root/stubs/asound.conf" MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    mono PrileRex.exe
else
    xvfb-run -a -s "-screen 0 1920x1080x24" mono PrileRex.exe
fi
