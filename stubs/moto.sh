#!/usr/bin/env bash
# Stand-in for Amazon S3 and SNS: starts and stops moto's server (moto_server), a local AWS
# replacement, on 127.0.0.1. The AWS SDK reaches it through AWS_ENDPOINT_URL=http://127.0.0.1:PORT.
# moto_server needs flask_cors; when it is missing it is taken from Debian's python3-flask-cors.
# Usage: stubs/moto.sh start PORT | stubs/moto.sh stop [PORT]
set -euo pipefail
cache="$(cd "$(dirname "$0")" && pwd)/.cache"
site="$cache/flask-cors/usr/lib/python3/dist-packages"
mkdir -p "$cache"

case "${1:-}" in
start)
    port="${2:?usage: $0 start PORT}"
    if ! python3 -c "import flask_cors" 2>/dev/null && [ ! -d "$site/flask_cors" ]; then
        (
            cd "$cache"
            apt-get download python3-flask-cors >/dev/null 2>&1 || { apt-get update -qq && apt-get download python3-flask-cors >/dev/null; }
            dpkg -x python3-flask-cors_*.deb flask-cors
            rm -f python3-flask-cors_*.deb
        )
    fi
    PYTHONPATH="$site${PYTHONPATH:+:$PYTHONPATH}" nohup moto_server -H 127.0.0.1 -p "$port" >"$cache/moto.$port.log" 2>&1 </dev/null &
    pid=$!
    echo "$pid" >"$cache/moto.$port.pid"
    for _ in $(seq 150); do
        if curl -sf "http://127.0.0.1:$port/moto-api/data.json" >/dev/null; then
            exit 0
        fi
        if ! kill -0 "$pid" 2>/dev/null; then
            cat "$cache/moto.$port.log" >&2
            exit 1
        fi
        sleep 0.2
    done
    echo "moto_server did not answer on port $port" >&2
    exit 1
    ;;
stop)
    for pidfile in "$cache"/moto.${2:-*}.pid; do
        [ -f "$pidfile" ] || continue
        kill "$(cat "$pidfile")" 2>/dev/null || true
        rm -f "$pidfile" "${pidfile%.pid}.log"
    done
    ;;
*)
    echo "usage: $0 start PORT | stop [PORT]" >&2
    exit 2
    ;;
esac
