#!/usr/bin/env bash
# Starts SAT Tools: builds it, puts the SAT device's stand-in (stubs/SAT) beside the exe with the
# sample sale FimAFim.xml, and runs the exe with Mono from that folder, on the current display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build WindowsFormsApplication1/WindowsFormsApplication1.csproj
cd WindowsFormsApplication1/bin/Debug/net48
gcc -shared -fPIC -o SAT.dll ../../../../stubs/SAT/sat.c
exec mono WindowsFormsApplication1.exe
