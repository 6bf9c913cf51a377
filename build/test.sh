#!/usr/bin/env bash
# Builds the whole solution and runs the xunit tests under Mono (the README's test command).
# With no arguments the test classes are shared out among several runner processes side by side (TEST_SHARDS, by
# default one a processor, two to six): within one process the web application's domains run one at a time (the
# "Web" collection). Arguments (e.g. -class or -method filters) go to one runner process.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build SuperADMINISTRADOR.sln -nologo -v:q -clp:ErrorsOnly
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
rm -f tests/bin/results*.xml
# The SQL Server and PAC stand-ins, started here for all the runner processes when they are not running (a test's
# fixture would stop the one it started when its process ends), and stopped at the end.
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
standin() {
  local exe=$1 port
  port=$(sed -n "s/.*key=\"$2\" value=\"\([0-9]*\)\".*/\1/p" "$exe.config")
  listening() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
  listening && return
  (cd "$(dirname "$exe")" && exec mono "$(basename "$exe")") > "tests/bin/$(basename "$exe" .exe).log" 2>&1 &
  pids+=($!)
  for i in $(seq 1 150); do listening && return; sleep 0.2; done
  cat "tests/bin/$(basename "$exe" .exe).log" >&2
  exit 1
}
standin stubs/SqlServer/bin/Debug/SqlServerStandIn.exe Port
standin stubs/PacServer/bin/Debug/PacServer.exe Puerto
rc=0
if [ $# -gt 0 ]; then
  mono "$runner" tests/bin/Debug/SuperADMINISTRADOR.Tests.dll -noshadow -xml tests/bin/results.xml "$@" || rc=$?
else
  shards=${TEST_SHARDS:-$(nproc)}
  shards=$(( shards < 2 ? 2 : shards > 6 ? 6 : shards ))
  # Each shard's runner filters, one line each: the test classes weighed by their tests, a test that makes a company
  # database counting ten (those that host the web application on its folder, WebHost, go together: one host at a time); the
  # first shard runs whatever the others do not.
  mapfile -t filtros < <(python3 - "$shards" <<'PY'
import os, re, sys
pesos = {}
clases = {}
for raiz, dirs, archivos in os.walk('tests'):
    dirs[:] = [d for d in dirs if d not in ('bin', 'obj')]
    for archivo in archivos:
        if not archivo.endswith('.cs'):
            continue
        texto = open(os.path.join(raiz, archivo), encoding='utf-8-sig').read()
        ns = re.search(r'^namespace\s+([\w.]+)', texto, re.M)
        if not ns:
            continue
        pesado = re.search(r'CrearTablas|PruebasPorPeticion|BaseTemporal|Tests\(server|WebHost', texto)
        clase = None
        for m in re.finditer(r'^    (?:public |internal )?(?:sealed |partial |static )*class (\w+)(.*)|\[(?:Fact|Theory)\b', texto, re.M):
            if m.group(1):
                clase, anfitrion = m.group(1), 'WebHost' in m.group(2)
                # A class fixture of its own (not a stand-in) holds one company database for all the class's tests.
                peso = 10 if (pesado or re.search(r'StandInServer|WebHost', m.group(2))) and not re.search(r'IClassFixture<(?!(?:[\w.]*\.)?(?:StandInServer|PacServerFixture|WebHost)>)', m.group(2)) else 1
            elif clase:
                unidad = 'WebHost' if anfitrion else ns.group(1) + '.' + clase
                pesos[unidad] = pesos.get(unidad, 0) + peso
                clases.setdefault(unidad, set()).add(ns.group(1) + '.' + clase)
n = int(sys.argv[1])
grupos = [[] for _ in range(n)]
cargas = [0] * n
for unidad in sorted(pesos, key=lambda u: -pesos[u]):
    i = cargas.index(min(cargas))
    grupos[i].append(unidad)
    cargas[i] += pesos[unidad]
print(' '.join('-noclass ' + c for g in grupos[1:] for u in g for c in sorted(clases[u])))
for g in grupos[1:]:
    print(' '.join('-class ' + c for u in g for c in sorted(clases[u])))
PY
)
  declare -a procesos=()
  for i in "${!filtros[@]}"; do
    # shellcheck disable=SC2086
    ( mono "$runner" tests/bin/Debug/SuperADMINISTRADOR.Tests.dll -noshadow -xml "tests/bin/results-$i.xml" ${filtros[$i]} 2>&1 | sed -u "s/^/[$i] /"; exit "${PIPESTATUS[0]}" ) &
    procesos+=($!)
  done
  for p in "${procesos[@]}"; do wait "$p" || rc=$?; done
fi
python3 - <<'PY'
import glob
import xml.etree.ElementTree as ET
t = {'passed': 0, 'failed': 0, 'skipped': 0}
for f in glob.glob('tests/bin/results*.xml'):
    for a in ET.parse(f).getroot().iter('assembly'):
        for k in t:
            t[k] += int(a.get(k))
print(f"tests: {t['passed']} passed, {t['failed']} failed, {t['skipped']} skipped")
PY
exit $rc
