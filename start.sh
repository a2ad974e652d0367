#!/bin/sh
# Builds, lays out the site in web/, creates the SQLite file from db/ when absent, starts fastcgi-mono-server4 and
# nginx on 127.0.0.1 and prints the sign-in URL. ./stop.sh stops both.
set -e
cd "$(dirname "$0")"
ROOT=$(pwd)
mkdir -p run web/bin web/App_Data web/PublicTempStorage
dotnet build src/PlanCapacitacion.csproj -nologo -v q
cp src/bin/Debug/net48/*.dll web/bin/
DB=web/App_Data/plancapacitacion.db
if [ ! -f "$DB" ]; then
   sqlite3 "$DB" < db/schema.sql
   sqlite3 "$DB" < db/sample.sql
fi
./stop.sh >/dev/null 2>&1 || true
nohup fastcgi-mono-server4 /applications=/:"$ROOT/web/" /socket=tcp:127.0.0.1:9123 > run/fastcgi.log 2>&1 &
echo $! > run/fastcgi.pid
# nginx's workers run as this user, so that they can read web/ and write run/ wherever the checkout is
nginx -p "$ROOT/" -c web/nginx.conf -g "user $(id -un) $(id -gn);"
echo "http://127.0.0.1:8080/login.aspx"
