#!/usr/bin/env bash
# Builds and runs the project. ./build.sh test: restore, build the solution, run every test project.
set -euo pipefail
cd "$(dirname "$0")"

case "${1:-test}" in
  test)
    dotnet build Apply.slnx -nologo -v q
    dotnet test tests/Apply.Tests/Apply.Tests.csproj --no-build -nologo
    ;;
  *)
    echo "usage: ./build.sh test" >&2
    exit 2
    ;;
esac
