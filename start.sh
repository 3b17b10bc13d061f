#!/bin/sh
# Serves the built site (dotnet build src) at http://127.0.0.1:8080/ until stopped.
cd "$(dirname "$0")"
[ -f src/App_Data/CommunicationRig.db ] || sqlite3 src/App_Data/CommunicationRig.db < src/App_Data/schema.sql
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 & host=$!
nginx -p "$PWD" -c nginx.conf -e stderr & proxy=$!
trap 'kill $host $proxy; wait' INT TERM
wait
