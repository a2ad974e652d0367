#!/bin/sh
# Stops what start.sh started, by the process ids it left in run/.
cd "$(dirname "$0")"
for f in run/nginx.pid run/fastcgi.pid; do
   if [ -f "$f" ]; then
      kill "$(cat "$f")" 2>/dev/null || true
      rm -f "$f"
   fi
done
