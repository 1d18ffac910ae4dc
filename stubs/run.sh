#!/usr/bin/env bash
# NORRIZO 를 대체 서비스(stubs/SERVICES)와 함께 실행한다. 인자는 NORRIZO.exe 에 그대로 넘긴다.
# 빌드한 프로그램을 run/ 에 펼치고, Updater.exe 대체 구현을 옆에 두며, 서비스 주소 설정을 127.0.0.1 로 바꾼다.
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
RUN="$ROOT/run"
OUT="$ROOT/src/bin/Release/net48"

for PROJECT in src/NORRIZO.csproj stubs/SERVICES/SERVICES.csproj stubs/Updater/Updater.csproj; do
    dotnet build "$ROOT/$PROJECT" -c Release -nologo -v q -clp:ErrorsOnly >&2
done
PORT="${NORRIZO_PORT:-$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')}"
URL="http://127.0.0.1:$PORT"

mkdir -p "$RUN/set"
cp -r "$OUT/." "$RUN/"
cp "$ROOT/stubs/Updater/bin/Release/net48/Updater.exe" "$RUN/"
sed -e "s#https://api.bidservice.example#$URL#" -e "s#http://rank2.rankcheck.example#$URL#" -e "s#https://demo.searchad.naver.com#$URL#" "$OUT/NORRIZO.exe.config" > "$RUN/NORRIZO.exe.config"

mono "$ROOT/stubs/SERVICES/bin/Release/net48/SERVICES.exe" "$PORT" &
SERVICE=$!
trap 'kill $SERVICE 2>/dev/null' EXIT
sleep 1

cd "$RUN"
FONTCONFIG_FILE="$ROOT/stubs/fonts.conf" MONO_IOMAP=all mono NORRIZO.exe "$@"
