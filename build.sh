#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb, CJK encodings), builds every part and runs the tests under Mono
# on an Xvfb display. The last line is "N passed, N failed"; the exit code is non-zero when anything fails.
set -uo pipefail
cd "$(dirname "$0")"

need=()
command -v mono >/dev/null || need+=(mono-devel)
command -v Xvfb >/dev/null || need+=(xvfb)
command -v xauth >/dev/null || need+=(xauth)
command -v unrar-free >/dev/null || need+=(unrar-free)
ls /usr/lib/mono/4.5/I18N.CJK.dll >/dev/null 2>&1 || need+=(libmono-i18n4.0-all)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null || exit 1
fi

if ! dotnet build TaobaoSEO.sln -nologo -v q -clp:ErrorsOnly; then
  echo "0 passed, 1 failed"
  exit 1
fi

export MONO_IOMAP=all
xvfb=""
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:$((90 + RANDOM % 100))
  Xvfb "$DISPLAY" -screen 0 1680x1050x24 -nolisten tcp >/dev/null 2>&1 &
  xvfb=$!
  sleep 1
fi
rm -f tests/bin/results.xml
# A test left waiting on a modal window would hold the run: it is ended after TEST_TIMEOUT seconds.
timeout -k 10 "${TEST_TIMEOUT:-1500}" mono tests/bin/Debug/xunit.console.exe tests/bin/Debug/Tests.dll \
  -noshadow -appdomains denied -parallel none -xml tests/bin/results.xml
[ -n "$xvfb" ] && kill "$xvfb" 2>/dev/null
# The counts come from the results file: Mono may still fail while it tears the windows down after the last test.
python3 - tests/bin/results.xml <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find("assembly")
    failed = int(a.get("failed")) + int(a.get("errors", 0))
    print(f"{a.get('passed')} passed, {failed} failed")
except Exception:
    print("0 passed, 1 failed")
    failed = 1
sys.exit(1 if failed else 0)
PY
