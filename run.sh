#!/bin/sh
# Builds, starts MariaDB and loads the schema, then serves src/ through fastcgi-mono-server4 and
# nginx at http://127.0.0.1:8080/ until stopped.
cd "$(dirname "$0")" || exit 1
dotnet build Site.csproj -nologo -v q || exit 1
service mariadb start >/dev/null || exit 1
mariadb < src/App_Data/schema.sql || exit 1
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 & fcgi=$!
nginx -p "$PWD/" -c nginx.conf & web=$!
trap 'kill $fcgi $web' INT TERM
echo "Open http://127.0.0.1:8080/Visitor/auditionbuilder.aspx"
wait
