#!/usr/bin/env bash
# Starts the main program (or, with "updateData" and its six arguments, the keyword-group updater) under Mono:
# builds if needed, starts the stand-in server in the background, starts Xvfb only when there is no DISPLAY.
set -u
cd "$(dirname "$0")"
port=8787
app=TaobaoSEO/bin/Debug
[ -e "$app/TaobaoSEO.exe" ] && [ -e "$app/updateData.exe" ] && [ -e stubs/StandIn/bin/Debug/StandIn.exe ] || \
  dotnet build TaobaoSEO.sln -nologo -v q -clp:ErrorsOnly || exit 1
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:77
  Xvfb "$DISPLAY" -screen 0 1680x1050x24 -nolisten tcp >/dev/null 2>&1 &
  xvfb=$!
  sleep 1
fi
mono stubs/StandIn/bin/Debug/StandIn.exe "$port" >/tmp/standin.log 2>&1 &
standin=$!
trap 'kill $standin ${xvfb:-} 2>/dev/null' EXIT
sleep 1
export http_proxy=http://127.0.0.1:$port
if [ "${1:-}" = "updateData" ]; then
  shift
  cd "$app" && mono updateData.exe "$@"
else
  cd "$app" && mono TaobaoSEO.exe
fi
