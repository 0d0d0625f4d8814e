#!/usr/bin/env bash
# bash run.sh test  : installs what is needed, builds, and runs all tests under Xvfb.
# bash run.sh start : builds and starts the wizard on $DISPLAY, or under Xvfb where there is none.
# Both start PostgreSQL with fresh databases from stubs/SqlServer/schema.sql, start the SQL Server
# stand-in on TDS_PORT, and copy the two target programs' config files into the program folder.
set -euo pipefail
cd "$(dirname "$0")"
export TDS_PORT="${TDS_PORT:-14330}"

kur() {
    local eksik=""
    [ -e /usr/lib/mono/4.5/System.Xml.Linq.dll ] || eksik="$eksik mono-complete"
    command -v Xvfb >/dev/null && command -v xauth >/dev/null || eksik="$eksik xvfb xauth"
    ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1 || eksik="$eksik postgresql"
    if [ -n "$eksik" ]; then
        apt-get update -q
        DEBIAN_FRONTEND=noninteractive apt-get install -y -q $eksik
    fi
}

sunucu() {
    service postgresql start
    su postgres -c "PGOPTIONS='-c client_min_messages=warning' psql -q -v ON_ERROR_STOP=1 -f -" < stubs/SqlServer/schema.sql
    dotnet build stubs/SqlServer
    pkill -f SqlServer.dll || true
    dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll &
    trap "kill $! 2>/dev/null || true" EXIT
    for _ in $(seq 100); do
        (exec 3<>/dev/tcp/127.0.0.1/$TDS_PORT) 2>/dev/null && return
        sleep 0.2
    done
    echo "SQL Server stand-in did not start" >&2
    exit 1
}

case "${1:-}" in
test)
    kur
    sunucu
    dotnet build tests/PeltaRo.Tests
    cp stubs/SqlServer/*.exe.config tests/PeltaRo.Tests/bin/Debug/net48/
    runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
    cd tests/PeltaRo.Tests/bin/Debug/net48
    xvfb-run -a -s "-screen 0 1600x1000x24" mono "$runner" PeltaRo.Tests.dll -noshadow
    ;;
start)
    kur
    sunucu
    dotnet build src
    cp stubs/SqlServer/*.exe.config src/bin/Debug/net48/
    cd src/bin/Debug/net48
    if [ -n "${DISPLAY:-}" ]; then mono PeltaRo.exe; else xvfb-run -a -s "-screen 0 1600x1000x24" mono PeltaRo.exe; fi
    ;;
*)
    echo "usage: bash run.sh test|start" >&2
    exit 2
    ;;
esac
