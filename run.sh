#!/usr/bin/env bash
# bash run.sh test  : installs what is needed, builds, and runs all tests under Xvfb.
# bash run.sh start : builds and starts the wizard on $DISPLAY, or under Xvfb where there is none.
set -euo pipefail
cd "$(dirname "$0")"

kur() {
    local eksik=""
    [ -e /usr/lib/mono/4.5/System.Xml.Linq.dll ] || eksik="$eksik mono-complete"
    command -v Xvfb >/dev/null || eksik="$eksik xvfb xauth"
    if [ -n "$eksik" ]; then
        apt-get update -q
        DEBIAN_FRONTEND=noninteractive apt-get install -y -q $eksik
    fi
}

case "${1:-}" in
test)
    kur
    dotnet build tests/PeltaRo.Tests
    runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
    cd tests/PeltaRo.Tests/bin/Debug/net48
    xvfb-run -a -s "-screen 0 1600x1000x24" mono "$runner" PeltaRo.Tests.dll -noshadow
    ;;
start)
    kur
    dotnet build src
    cd src/bin/Debug/net48
    if [ -n "${DISPLAY:-}" ]; then mono PeltaRo.exe; else xvfb-run -a -s "-screen 0 1600x1000x24" mono PeltaRo.exe; fi
    ;;
*)
    echo "usage: bash run.sh test|start" >&2
    exit 2
    ;;
esac
