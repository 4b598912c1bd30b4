#!/usr/bin/env bash
# Tries the program as a user would, against the stand-ins: starts the Comic Vine stand-in
# (comicvine.py) on PORT (default 8765), makes a library database from library.sql, and starts
# the built program with its ComicVineUrl pointing at the stand-in.
set -eu
cd "$(dirname "$0")/.."
port=${PORT:-8765}
work=$(mktemp -d)
dotnet build src -v q -nologo
python3 stubs/comicvine.py "$port" &
server=$!
trap 'kill $server; rm -rf "$work"' EXIT
python3 -c 'import sqlite3, sys; sqlite3.connect(sys.argv[2]).executescript(open(sys.argv[1]).read())' stubs/library.sql "$work/library.ydb"
cp -r src/bin/Debug/net48 "$work/app"
sed -i "s|https://comicvine.gamespot.com/|http://127.0.0.1:$port/|" "$work/app/Yac_Reader_Addon.exe.config"
echo "Library database: $work/library.ydb"
if [ -n "${DISPLAY:-}" ]; then
    mono "$work/app/Yac_Reader_Addon.exe"
else
    xvfb-run -a mono "$work/app/Yac_Reader_Addon.exe"
fi
