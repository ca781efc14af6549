#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb. The starter's windows (the update tests run in the starter's main
# window too) and the browser controls share Mono's WinForms state, which one test would leave to the next: each
# starter and update test runs in a test process of its own, the browser tests in one, the rest together.
# The database: PGHOST, PGPORT, PGUSER, PGPASSWORD, PGDATABASE (127.0.0.1, 5432, postgres, postgres, ralsarel).
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build RALSAREL.sln || exit 1
project=tests/RALSAREL.Tests/RALSAREL.Tests.csproj
# Mono's WinForms under Xvfb now and then ends a test process with a segmentation fault (exit 139, "Test host
# process crashed"): such a process is run once more, after the licence stand-in it leaves behind is stopped.
run() {
  local out status
  for attempt in 1 2; do
    out=$(xvfb-run -a dotnet test "$project" --no-build --filter "$1" 2>&1); status=$?
    grep -q "Test host process crashed" <<<"$out" || break
    pkill -f LicenceServerStub.exe
  done
  echo "$out"
  [ $status -eq 0 ] || rc=1
}
rc=0
for test in $(dotnet test "$project" --no-build --list-tests 2>/dev/null | grep -oE 'RALSAREL\.Tests\.(Starter|Updaters)\.[A-Za-z0-9_.]+' | sort -u); do
  run "FullyQualifiedName=$test"
done
run "FullyQualifiedName~RALSAREL.Tests.Browser."
run "FullyQualifiedName!~RALSAREL.Tests.Starter.&FullyQualifiedName!~RALSAREL.Tests.Updaters.&FullyQualifiedName!~RALSAREL.Tests.Browser."
exit $rc
