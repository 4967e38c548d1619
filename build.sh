#!/usr/bin/env bash
# Builds and runs the project.
#   ./build.sh test         restore and build the solution, then run every test project (the EMR side under Mono and Xvfb)
#   ./build.sh emr [form]   show an EMR form or control in the host example stubs/EmrShell (Xvfb when there is no display)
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
    dotnet test tests/Apply.Tests/Apply.Tests.csproj --no-build -nologo | tee "$log/apply" || status=1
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
  *)
    echo "usage: ./build.sh test | emr [FormOrControl]" >&2
    exit 2
    ;;
esac
