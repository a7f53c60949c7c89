#!/bin/bash
# Starts the Syrovex app against its servers' stand-in: builds, runs stubs/SyrovexServer on 127.0.0.1:5080 (the port of the app's configuration) in the background, starts the Syrovex head with the launcher stand-in, then stops the server. Extra arguments go to AndroidHost (e.g. --tap skip).
set -e
cd "$(dirname "$0")/../.."
art="${NEWSAPP_ARTIFACTS:-$PWD/artifacts}"
for project in stubs/SyrovexServer stubs/AndroidHost 006_Syrovex/Syrovex.NewsApp.Droid.csproj; do
  out=$(dotnet build "$project" -nologo -v q 2>&1) || { echo "$out"; exit 1; }
done
log=$(mktemp)
dotnet "$art/bin/SyrovexServer/debug/SyrovexServer.dll" --port 5080 </dev/null > >(tee "$log") &
server=$!
trap 'kill $server 2>/dev/null; rm -f "$log"' EXIT
trap 'exit 130' INT TERM
# The app starts once the server says it listens (a connection while it still binds can kill it).
for i in $(seq 100); do grep -q "Syrovex controller on" "$log" && break; sleep 0.1; done
# The app runs in its data folder: off a device its personal folder (the database's) is the working folder.
app="${ANDROID_DATA_DIR:-/tmp/android-standin/com.syrovex.newsapp}"
mkdir -p "$app"
art="$(cd "$art" && pwd)"
cd "$app"
dotnet "$art/bin/AndroidHost/debug/AndroidHost.dll" "$art/bin/Syrovex.NewsApp.Droid/debug/Syrovex.NewsApp.Droid.dll" "$@"
