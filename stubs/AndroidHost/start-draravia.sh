#!/bin/bash
# Starts the Draravia app against its backend's stand-in: builds, runs stubs/DraraviaBackend on 127.0.0.1:5070 (the port of Assets/config.json) in the background, starts the Draravia head with the launcher stand-in, then stops the backend. DRARAVIA_DATA names another data file for the backend (e.g. stubs/DraraviaBackend/data/blog-protected.json). Extra arguments go to AndroidHost (e.g. an Intent data URI such as 'news://open?article=101').
set -e
cd "$(dirname "$0")/../.."
art="${NEWSAPP_ARTIFACTS:-$PWD/artifacts}"
for project in stubs/DraraviaBackend stubs/AndroidHost 007_NewsAppDroid/NewsApp.Droid.csproj; do
  out=$(dotnet build "$project" -nologo -v q 2>&1) || { echo "$out"; exit 1; }
done
# The backend writes added comments back to its data file: it works on a copy.
data=$(mktemp -d)
log="$data/backend.log"
cp "${DRARAVIA_DATA:-$art/bin/DraraviaBackend/debug/data/blog.json}" "$data/blog.json"
dotnet "$art/bin/DraraviaBackend/debug/DraraviaBackend.dll" --port 5070 --data "$data/blog.json" </dev/null > >(tee "$log") &
server=$!
trap 'kill $server 2>/dev/null; rm -rf "$data"' EXIT
trap 'exit 130' INT TERM
# The app starts once the server says it listens (a connection while it still binds can kill it).
for i in $(seq 100); do grep -q "Draravia backend on" "$log" && break; sleep 0.1; done
dotnet "$art/bin/AndroidHost/debug/AndroidHost.dll" "$art/bin/NewsApp.Droid/debug/NewsApp.Droid.dll" "$@"
