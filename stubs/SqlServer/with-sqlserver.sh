#!/usr/bin/env bash
# Runs a command with MariaDB and the SQL Server stand-in up, as root:
#   bash stubs/SqlServer/with-sqlserver.sh FILE.sql... -- COMMAND...
# Installs mono-devel and mariadb-server when missing, starts MariaDB without systemd, makes the
# login user of src/App.config, loads each FILE.sql, builds the stand-in and starts it in the
# background on 127.0.0.1:1433, runs COMMAND, then stops the stand-in by its PID (and MariaDB, if
# this script started it). Exits with COMMAND's exit code.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)

sql=()
while [ $# -gt 0 ] && [ "$1" != "--" ]; do sql+=("$(realpath "$1")"); shift; done
[ $# -gt 1 ] || { echo "usage: $0 FILE.sql... -- COMMAND..." >&2; exit 2; }
shift

missing=()
command -v mono >/dev/null || missing+=(mono-devel)
command -v mariadbd >/dev/null || [ -x /usr/sbin/mariadbd ] || missing+=(mariadb-server)
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi

started_db=
if ! mariadb-admin ping >/dev/null 2>&1; then
    service mariadb start >/dev/null
    started_db=1
fi
for _ in $(seq 30); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done

# The stand-in logs in to MariaDB over TCP with the user and password that the client gives.
mariadb <<'EOF'
CREATE USER IF NOT EXISTS 'iot'@'127.0.0.1' IDENTIFIED BY 'iot';
CREATE USER IF NOT EXISTS 'iot'@'localhost' IDENTIFIED BY 'iot';
GRANT ALL PRIVILEGES ON *.* TO 'iot'@'127.0.0.1';
GRANT ALL PRIVILEGES ON *.* TO 'iot'@'localhost';
EOF
for f in "${sql[@]}"; do mariadb < "$f"; done

dotnet build "$here/SqlServer.csproj" -c Release -nologo -v q -clp:ErrorsOnly
mono "$here/bin/Release/net48/SqlServer.exe" > /tmp/sqlserver-standin.log 2>&1 &
pid=$!
stop() {
    kill "$pid" 2>/dev/null || true
    if [ -n "$started_db" ]; then service mariadb stop >/dev/null || true; fi
}
trap stop EXIT
for _ in $(seq 30); do (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 1; done

set +e
"$@"
exit $?
