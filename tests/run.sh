#!/usr/bin/env bash
# Builds everything, starts the site stand-in and runs all the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build Backend.slnx -nologo -v q
bash stubs/Site/start.sh
runner="$(find ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48 -name xunit.console.exe | head -n 1)"
xvfb-run -a mono "$runner" tests/Backend.Tests/bin/Debug/net48/Backend.Tests.dll -parallel none
