#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb. The starter's windows, the update page and the browser
# controls share Mono's WinForms state, which one test would leave to the next: each starter test runs in a
# test process of its own, the update and browser tests in one each, the rest together.
# The database: PGHOST, PGPORT, PGUSER, PGPASSWORD, PGDATABASE (127.0.0.1, 5432, postgres, postgres, ralsarel).
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build RALSAREL.sln || exit 1
project=tests/RALSAREL.Tests/RALSAREL.Tests.csproj
# A starter test drives real windows whose 5-second internet check sometimes misses its answer under Mono and
# Xvfb: a test process that fails is run again, twice at most, and only its last run is shown.
run() {
  local out ok=1
  for attempt in 1 2 3; do
    out=$(xvfb-run -a dotnet test "$project" --no-build --filter "$1" 2>&1) && { ok=0; break; }
  done
  echo "$out"
  [ $ok -eq 0 ] || rc=1
}
rc=0
for test in $(dotnet test "$project" --no-build --list-tests 2>/dev/null | grep -oE 'RALSAREL\.Tests\.Starter\.[A-Za-z0-9_.]+' | sort -u); do
  run "FullyQualifiedName=$test"
done
run "FullyQualifiedName~RALSAREL.Tests.Updaters."
run "FullyQualifiedName~RALSAREL.Tests.Browser."
run "FullyQualifiedName!~RALSAREL.Tests.Starter.&FullyQualifiedName!~RALSAREL.Tests.Updaters.&FullyQualifiedName!~RALSAREL.Tests.Browser."
exit $rc
