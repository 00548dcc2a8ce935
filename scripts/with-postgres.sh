#!/usr/bin/env bash
# Runs a command beside a throwaway PostgreSQL server from the machine's Debian packages: a new
# cluster in a temporary folder, listening on 127.0.0.1 only, on a port of its own (55432 or the
# next free one; PGPORT_CUSTOMFIELDS sets the first one tried). ConnectionStrings__Database and
# ConnectionStrings__ReadDatabase point at its database "customfields" while the command runs; the
# server is stopped and its folder removed afterwards. Run as root, the server runs as postgres.
# Usage: scripts/with-postgres.sh COMMAND [ARGUMENTS...]
set -euo pipefail
[ $# -gt 0 ] || { echo "usage: $0 COMMAND [ARGUMENTS...]" >&2; exit 2; }

initdb=$(command -v initdb || ls /usr/lib/postgresql/*/bin/initdb 2>/dev/null | sort -V | tail -n 1 || true)
[ -n "$initdb" ] || { echo "initdb not found: install PostgreSQL (apt-get install postgresql)" >&2; exit 2; }
bin=$(dirname "$(readlink -f "$initdb")")

port=${PGPORT_CUSTOMFIELDS:-55432}
while (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do port=$((port + 1)); done

dir=$(mktemp -d)
as_postgres=()
if [ "$(id -u)" = 0 ]; then
  chown postgres "$dir"
  as_postgres=(runuser -u postgres --)
fi

stop() {
  "${as_postgres[@]}" "$bin/pg_ctl" -D "$dir/data" -m fast -w stop >/dev/null 2>&1 || true
  rm -rf "$dir"
}
trap stop EXIT

"${as_postgres[@]}" "$bin/initdb" -D "$dir/data" -U postgres --auth=trust -E UTF8 >/dev/null
"${as_postgres[@]}" "$bin/pg_ctl" -D "$dir/data" -l "$dir/server.log" -w \
  -o "-c listen_addresses=127.0.0.1 -c port=$port -c unix_socket_directories=$dir" start >/dev/null \
  || { cat "$dir/server.log" >&2; exit 1; }
"$bin/psql" -q -h 127.0.0.1 -p "$port" -U postgres -d postgres -c 'CREATE DATABASE customfields'

export ConnectionStrings__Database="Host=127.0.0.1;Port=$port;Database=customfields;Username=postgres"
export ConnectionStrings__ReadDatabase="$ConnectionStrings__Database"

status=0
"$@" || status=$?
exit $status
