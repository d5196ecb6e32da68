#!/bin/bash
# Starts the e-invoice / e-way bill stand-in on 127.0.0.1:$EINVOICE_PORT (8095 by default): builds
# it, then starts it unless one already answers on the port. Stop with: start.sh stop
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
RUN_DIR="${RUN_DIR:-/tmp/general-run}"
EINVOICE_PORT="${EINVOICE_PORT:-8095}"
BIN="$RUN_DIR/einvoice-bin"
mkdir -p "$RUN_DIR"
if [ "$1" = stop ]; then
  [ -f "$RUN_DIR/einvoice.pid" ] && kill "$(cat "$RUN_DIR/einvoice.pid")" 2>/dev/null || true
  rm -f "$RUN_DIR/einvoice.pid"
  exit 0
fi
if ! (exec 3<>"/dev/tcp/127.0.0.1/$EINVOICE_PORT") 2>/dev/null; then
  dotnet build -nologo -v q "$HERE/EInvoiceStandIn.csproj" -o "$BIN" >"$RUN_DIR/einvoice-build.log" \
    || { cat "$RUN_DIR/einvoice-build.log"; exit 1; }
  nohup mono "$BIN/EInvoiceStandIn.exe" "$EINVOICE_PORT" >"$RUN_DIR/einvoice.log" 2>&1 &
  echo $! >"$RUN_DIR/einvoice.pid"
  for i in $(seq 1 30); do
    (exec 3<>"/dev/tcp/127.0.0.1/$EINVOICE_PORT") 2>/dev/null && break
    sleep 1
  done
  (exec 3<>"/dev/tcp/127.0.0.1/$EINVOICE_PORT") 2>/dev/null || { cat "$RUN_DIR/einvoice.log"; exit 1; }
fi
echo "e-invoice stand-in on 127.0.0.1:$EINVOICE_PORT"
