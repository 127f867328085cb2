#!/bin/bash
# Builds the solution and runs the xunit tests under Mono (with Xvfb for the UI tests).
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build Pelbevio.eTax.sln -c Debug -nologo -v:q -clp:ErrorsOnly "$@"
packages="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"
# The tests run beside the program (its configuration files and starting database), with the runner copied there
# too, so that Application.StartupPath is that folder as it is for the program.
out=tests/bin/Debug/net48
cp -ru app/bin/Debug/net48/. "$out"/
cp -f "$packages"/xunit.runner.console/2.9.3/tools/net48/* "$out"/
runner="$out/xunit.console.exe"
export MONO_IOMAP=all
set +e
# Mono's WinForms now and then dies in native drawing code (SIGSEGV) while a form runs on a second UI thread (the wait
# forms do); such a run is made once more, with the address files a killed stand-in left pointed at its port put back.
for attempt in 1 2; do
  (cd app/bin/Debug/net48 && cp -f DzCfg.xml OnlineDeclare/DzCfg.xml OnlineDeclare/FxCfg.xml OnlineDeclare/wlpz.XML \
    TaxService/wlpz.XML OnlineVerify/wlpz.xml --parents "$OLDPWD/$out"/)
  timeout -k 10 1500 xvfb-run -a mono "$runner" "$out"/Pelbevio.eTax.Tests.dll -noshadow -parallel none | tee /tmp/xunit-$$.log
  rc=${PIPESTATUS[0]}
  grep -q "Native Crash Reporting" /tmp/xunit-$$.log || break
done
set -e
line=$(grep -E 'Total: [0-9]+' /tmp/xunit-$$.log | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line"); failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line"); skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
rm -f /tmp/xunit-$$.log
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
exit $rc
