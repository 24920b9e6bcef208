#!/usr/bin/env bash
# Starts the web server on 127.0.0.1:8080: nginx in front of fastcgi-mono-server4 serving this folder.
cd "$(dirname "$0")"
fastcgi-mono-server4 /applications=/:"$PWD" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD/" -c nginx.conf &
trap 'kill $(jobs -p)' EXIT
trap exit INT TERM
wait
