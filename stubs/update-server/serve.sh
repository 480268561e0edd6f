#!/usr/bin/env bash
# Stand-in for the game's update server. Packs each game build under builds/ (a folder named by its
# version) into the patch zip the launcher's Updater downloads, writes the manifest that lists them
# (www/update.xml, zip addresses relative to it), and serves www/ with Python's http.server on
# 127.0.0.1. Usage: bash stubs/update-server/serve.sh [PORT], port 8000 as GameConfig.json names it.
set -e
cd "$(dirname "$0")"
rm -rf www
mkdir www
patches=""
for build in builds/*/; do
  version=$(basename "$build")
  (cd "$build" && python3 -m zipfile -c "../../www/$version.zip" *)
  patches="$patches  <Patch Version=\"$version\" Url=\"$version.zip\" />\n"
done
printf '<Manifest>\n%b</Manifest>\n' "$patches" > www/update.xml
exec python3 -m http.server "${1:-8000}" --bind 127.0.0.1 --directory www
