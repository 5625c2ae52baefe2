#!/bin/bash
# Starts JT65-HF Log View under Mono with the stand-ins of stubs/ (run as root, after the build):
# - stubs/jt65hf: JT65-HF's window, played from the file $JT65HF_WINDOW_FILE
#   (default /tmp/jt65hf-window.txt; no file means JT65-HF is not running)
# - stubs/hrd: the HRD logbook (PostgreSQL, ODBC data source HRD_Logbook, user/password hrd)
# - stubs/version: the web site of the new-version check, on http://127.0.0.1:8000/
# - stubs/printer: CUPS with the cups-pdf printer
set -e
cd "$(dirname "$0")/.."
gcc -shared -fPIC -o stubs/jt65hf/libuser32.so stubs/jt65hf/user32.c
bash stubs/hrd/start.sh
bash stubs/printer/start.sh
pgrep -f "http.server --bind 127.0.0.1 8000" >/dev/null \
    || (python3 -m http.server --bind 127.0.0.1 8000 --directory stubs/version >/dev/null 2>&1 &)
sed -i 's#value="http://www.hamtools.example/util/jt65hf-log-view/"#value="http://127.0.0.1:8000/"#' src/bin/Debug/net48/JT65LogView.exe.config
export JT65HF_WINDOW_FILE=${JT65HF_WINDOW_FILE:-/tmp/jt65hf-window.txt}
MONO_IOMAP=all LD_LIBRARY_PATH=$PWD/stubs/jt65hf exec mono src/bin/Debug/net48/JT65LogView.exe
