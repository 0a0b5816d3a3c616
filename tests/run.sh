#!/bin/bash
# Builds every project, then runs the xunit tests under Mono inside Xvfb. HOME is a scratch folder
# for the run (Mono keeps HKCU there); stubs/windows is on PATH (rundll32.exe stand-in).
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build LanneVia.slnx -nologo -v q
ROOT=$PWD
export HOME=$(mktemp -d) MONO_IOMAP=all PATH="$ROOT/stubs/windows:$PATH"
export APPDATA=$HOME/AppData/Roaming RUNDLL32_LOG=$HOME/rundll32.log
cd tests/bin/Debug/net48
xvfb-run -a -s "-screen 0 1024x768x24" mono xunit.console.exe Tests.dll -parallel none | tee "$HOME/xunit.txt"
grep -o "Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*" "$HOME/xunit.txt" | awk -F'[:,] *' '{print $2-$4-$6 " passed, " $4+$6 " failed"}'
