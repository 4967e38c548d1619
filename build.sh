#!/usr/bin/env bash
# Builds and runs the project.
#   ./build.sh test         restore and build the solution, then run every test project (the EMR side under Mono and Xvfb)
#   ./build.sh emr [form]   show an EMR form or control in the host example stubs/EmrShell (Xvfb when there is no display)
#   ./build.sh app          start the app on the Android stand-in against stubs/ApplyServer; commands on stdin
set -euo pipefail
cd "$(dirname "$0")"

log="$(mktemp -d)"
trap 'rm -rf "$log"' EXIT

# The EMR forms' native packer (stand-in for DLL_Compression.dll), copied beside the library by its project.
native() {
  mkdir -p stubs/DLL_Compression/bin
  g++ -shared -fPIC -O2 -o stubs/DLL_Compression/bin/libDLL_Compression.so stubs/DLL_Compression/DLL_Compression.cpp -lz
}

case "${1:-test}" in
  test)
    native
    dotnet build Apply.slnx -nologo -v q
    status=0
    # The app's tests keep their device storage (settings, cache, databases) in this run's own folder.
    mkdir -p "$log/device"
    XDG_DATA_HOME="$log/device" dotnet test tests/Apply.Tests/Apply.Tests.csproj --no-build -nologo --blame-hang-timeout 5m | tee "$log/apply" || status=1
    emr=tests/Com.Obvivio.OutpatientEMR.Apply.Tests/bin/Debug/net48/Com.Obvivio.OutpatientEMR.Apply.Tests.dll
    xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
      "$emr" -noshadow | tee "$log/emr" || status=1
    count() { grep -oP "$1" "$2" | tail -1 || echo 0; }
    emr_failed=$(count ', Failed: \K[0-9]+' "$log/emr")
    passed=$(( $(count 'Passed: +\K[0-9]+' "$log/apply") + $(count 'Total: \K[0-9]+' "$log/emr") - emr_failed ))
    failed=$(( $(count 'Failed: +\K[0-9]+' "$log/apply") + emr_failed ))
    echo "$passed passed, $failed failed"
    exit $status
    ;;
  emr)
    native
    dotnet build stubs/EmrShell/EmrShell.csproj -nologo -v q
    shift
    if [ -n "${DISPLAY:-}" ]; then run=(mono); else run=(xvfb-run -a mono); fi
    "${run[@]}" stubs/EmrShell/bin/Debug/net48/EmrShell.exe "$@"
    ;;
  app)
    dotnet build stubs/ApplyServer/ApplyServer.csproj -nologo -v q
    dotnet build stubs/AndroidLauncher/AndroidLauncher.csproj -nologo -v q
    # The back end on a free port of 127.0.0.1; its TLS certificate (the broker over wss) goes to a bundle this run alone trusts.
    port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
    dotnet stubs/ApplyServer/bin/Debug/net10.0/ApplyServer.dll "$port" "$log/applyserver.pem" >"$log/server.log" 2>&1 &
    server=$!
    trap 'kill $server 2>/dev/null; rm -rf "$log"' EXIT
    until grep -q '^ApplyServer on' "$log/server.log"; do kill -0 $server || { cat "$log/server.log"; exit 1; }; sleep 0.2; done
    grep '^ApplyServer on' "$log/server.log"
    # This run's device storage, with the app's server addresses saved as SecretDoorView saves them.
    export XDG_DATA_HOME="$log/device" SSL_CERT_FILE="$log/applyserver.pem"
    mkdir -p "$XDG_DATA_HOME"
    printf '{"ApiBaseUrl":"http://127.0.0.1:%s/"," AuthenticationBaseUrl":"http://127.0.0.1:%s/"}' "$port" "$port" \
      >"$XDG_DATA_HOME/AndroidLauncher.settings.json"
    # The app, started as Android starts it; commands one a line on stdin, until it closes.
    dotnet stubs/AndroidLauncher/bin/Debug/net10.0/AndroidLauncher.dll
    ;;
  *)
    echo "usage: ./build.sh test | emr [FormOrControl] | app" >&2
    exit 2
    ;;
esac
