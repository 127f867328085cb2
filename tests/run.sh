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
# Mono's WinForms and libgdiplus now and then die in native drawing code (a SIGSEGV, or a double free when a finalizer
# deletes a font while a form draws on a second UI thread, as the wait forms do) or block in it (a scroll waiting for
# an X event another thread took; UiRun then stops the runner), and a dying runtime can hang in its crash reporter. So
# each test namespace runs in a process of its own, its output going to a file (a hung process then holds no pipe
# open), under a time limit; a part that crashed, hung or failed runs up to three times, with the address files a
# killed stand-in left pointed at its port put back first.
namespaces=$(grep -rhoP '^namespace \KPelbevio\.eTax\.Tests\.\S+' tests --include=*.cs | sort -u)
root=(-namespace Pelbevio.eTax.Tests)
for ns in $namespaces; do root+=(-nonamespace "$ns"); done
part=$(mktemp)
total=0; failed=0; skipped=0; rc=0
run_part() {
  for attempt in 1 2 3; do
    (cd app/bin/Debug/net48 && cp -f DzCfg.xml OnlineDeclare/DzCfg.xml OnlineDeclare/FxCfg.xml OnlineDeclare/wlpz.XML \
      TaxService/wlpz.XML OnlineVerify/wlpz.xml --parents "$OLDPWD/$out"/)
    set +e
    timeout -k 10 300 xvfb-run -a mono "$runner" "$out"/Pelbevio.eTax.Tests.dll -noshadow -parallel none "$@" \
      >"$part" 2>&1 </dev/null
    set -e
    # a killed run leaves the stand-in it started (a process of its own) listening: stop it
    for proc in /proc/[0-9]*; do
      case "$(tr '\0' ' ' 2>/dev/null <"$proc/cmdline")" in
        *mono*"$PWD/$out/TaxBureau/TaxBureau.exe"*) kill "${proc#/proc/}" 2>/dev/null || true ;;
      esac
    done
    cat "$part"
    line=$(grep -E 'Total: [0-9]+' "$part" | tail -1 || true)
    if [ -n "$line" ] && ! grep -qE 'Failed: [1-9]|Errors: [1-9]' <<<"$line"; then break; fi
  done
  if [ -z "$line" ]; then echo "no result from: $*"; rc=1; return; fi
  n=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line"); f=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
  e=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line"); s=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
  total=$((total + n)); failed=$((failed + f + e)); skipped=$((skipped + s))
  [ $((f + e)) -eq 0 ] || rc=1
}
run_part "${root[@]}"
for ns in $namespaces; do run_part -namespace "$ns"; done
rm -f "$part"
echo "$((total - failed - skipped)) passed, $failed failed, $skipped skipped"
exit $rc
