#!/usr/bin/env bash
# Installs what a clean machine lacks (Mono with Windows Forms, Xvfb, gcc), builds both parts and
# the SAT device's stand-in, and runs the tests under Xvfb; fails when a test fails.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null || ! command -v gcc >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth gcc
fi
dotnet build SatTools.sln
xvfb-run -a dotnet test SatTools.sln --no-build
