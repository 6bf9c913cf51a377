#!/usr/bin/env bash
# Builds the whole solution and runs the xunit tests under Mono (the README's test command).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build SuperADMINISTRADOR.sln -nologo -v:q -clp:ErrorsOnly
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
rc=0
mono "$runner" tests/bin/Debug/SuperADMINISTRADOR.Tests.dll -noshadow -xml tests/bin/results.xml "$@" || rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('tests/bin/results.xml').getroot().find('assembly')
print(f"tests: {a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $rc
