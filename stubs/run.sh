#!/bin/sh
# The start command: builds the program, starts the site stand-in (stubs/site_server.py) and then
# the program under Mono with http_proxy pointing at the stand-in, in the working folder work/
# (downloads, キーワード.txt and id.txt go there, with the exif_write.exe stand-in; the stand-in's
# log is work/site.log). The stand-in's https certificate is made in work/ and trusted by the program
# alone, through XDG_CONFIG_HOME.
# PORT, WORKS (a catalogue of one's own), SITE_USER and SITE_PASSWORD may be set from outside.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
port=${PORT:-8089}
dotnet build "$top/src/tinami.csproj" -nologo -v q
mkdir -p "$top/work"
python3 "$top/stubs/site_server.py" "$port" --works "${WORKS:-$top/stubs/works.json}" \
    --user "${SITE_USER:-tinami}" --password "${SITE_PASSWORD:-tinami}" --trust "$top/work" > "$top/work/site.log" 2>&1 &
site=$!
trap 'kill $site' EXIT
cp -p "$top/stubs/exif_write.exe" "$top/work/"
cd "$top/work"
http_proxy=http://127.0.0.1:$port XDG_CONFIG_HOME="$top/work" mono "$top/src/bin/Debug/net48/tinami.exe"
