#!/usr/bin/env bash
# Builds the solution, installs the stand-ins the program needs and starts EvteRo.exe
# (arguments are passed on). Run from anywhere: bash stubs/start.sh
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build EvteRo.sln
exe=002_EvteRo/bin/Debug/net48/EvteRo.exe

# The dictionary plug-in stand-in and its word lists, flat into the program's Dictionaries folder,
# the program's own way: /installprox runs the Proximity installer stand-in beside it.
mono "$exe" /installprox

# The update server stand-in on 127.0.0.1 (port: UPDATE_SERVER_PORT, default 8731) while the
# program runs; the address it prints goes into the settings file's URLBase.
log=$(mktemp)
mono stubs/UpdateServer/bin/Debug/net48/UpdateServer.exe Port="${UPDATE_SERVER_PORT:-8731}" > "$log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; rm -f "$log"' EXIT
for i in $(seq 50); do [ -s "$log" ] && break; sleep 0.2; done
url=$(head -1 "$log")
case "$url" in http://127.0.0.1:*) ;; *) echo "update server stand-in did not start: $url" >&2; exit 1;; esac
ini="${XDG_CONFIG_HOME:-$HOME/.config}/Example Scanning Co/EvteRo/welvafen.ini"
mkdir -p "$(dirname "$ini")"
touch "$ini"
sed -i '/^urlbase=/Id' "$ini"
echo "URLBase=$url" >> "$ini"

# With arguments (commands such as /installprox) the program runs alone.
if [ $# -gt 0 ]; then mono "$exe" "$@"; exit; fi

# The program in the background and the pen core stand-in in the foreground: this console is the
# pen (scan <text>, fail, button, pen on, pen off, quit). After quit, Enter starts the core again
# while the program runs; once it has ended, quit ends the script.
mono "$exe" &
program=$!
trap 'kill $server $program 2>/dev/null; rm -f "$log"' EXIT
while mono stubs/PenCore/bin/Debug/net48/PenCore.exe && kill -0 $program 2>/dev/null; do
    read -rp "Pen core closed. Enter starts it again, Ctrl-D leaves it closed. " || break
done
wait $program
