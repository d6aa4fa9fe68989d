#!/usr/bin/env bash
# Builds, starts everything on a freshly loaded database, runs all tests, and stops what it started.
. "$(dirname "$0")/env.sh"
FRESH=1 "$ROOT/scripts/start.sh" || exit 1
dotnet test "$ROOT/tests/CitizenPortal.Tests/CitizenPortal.Tests.csproj" -nologo
rc=$?
"$ROOT/scripts/stop.sh"
exit $rc
