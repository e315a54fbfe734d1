#!/usr/bin/env bash
# Builds the solution, installs the stand-ins the program needs and starts EvteRo.exe
# (arguments are passed on). Run from anywhere: bash stubs/start.sh
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build EvteRo.sln
exe=002_EvteRo/bin/Debug/net48/EvteRo.exe

# The dictionary plug-in stand-in and its word lists, flat into the program's Dictionaries folder
# (UserData.GetDictionaryDataPath(): Application.CommonAppDataPath without its version folder).
dictionaries="/usr/share/Example Scanning Co/EvteRo/Dictionaries"
mkdir -p "$dictionaries"
plugin=stubs/DictionaryPlugin/bin/Debug/net48
for f in "$plugin"/StubDictionaryLib2.dll "$plugin"/*.wordlist "$plugin"/*.png; do
    # A fresh file (not overwritten in place), so a running copy keeps its loaded one.
    cmp -s "$f" "$dictionaries/$(basename "$f")" || { rm -f "$dictionaries/$(basename "$f")"; cp "$f" "$dictionaries/"; }
done

exec mono "$exe" "$@"
