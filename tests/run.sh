#!/usr/bin/env bash
# Builds everything and runs all tests: the server stand-in on a free local port, the program's
# tests under Xvfb with http_proxy pointing at the stand-in. Ends with "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build WindowsFormsApplication1.sln -nologo -v q || exit 1
port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
python3 stubs/platform_server.py --port "$port" &
server=$!
trap 'kill $server' EXIT
sleep 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
log=$(mktemp)
http_proxy="http://127.0.0.1:$port" MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x800x24" \
  mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -parallel none -verbose 2>&1 | tee "$log"
# Counted from the runner's verbose lines: Mono may end the run while finalising the test domain,
# before the runner's own summary.
grep -q "Finished:    Tests" "$log" || { echo "0 passed, 1 failed"; exit 1; }
total=$(grep -c "\[FINISHED\]" "$log")
failed=$(grep -c "\[FAIL\]" "$log")
echo "$((total - failed)) passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$total" -gt 0 ]
