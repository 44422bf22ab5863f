#!/usr/bin/env bash
# ./run.sh test    builds the program and runs its tests
# ./run.sh start   builds and starts the program
# Both first start what is not running yet: MariaDB (db/start.sh), CUPS with its PDF printer (the
# default printer, writing each print to ~/PDF) and, with no display set, Xvfb on :99.
set -euo pipefail
cd "$(dirname "$0")"
bash db/start.sh
pgrep -x cupsd >/dev/null || { cupsd; sleep 1; }
if ! lpstat -v PDF >/dev/null 2>&1; then
  lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null
  lpadmin -d PDF
fi
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  if ! pgrep -x Xvfb >/dev/null; then
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    sleep 2
  fi
fi
case "${1:-}" in
  test)
    dotnet build tests/ZnHygl.Tests.csproj -nologo -v q
    mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
      tests/bin/Debug/net48/ZnHygl.Tests.dll -parallel none ;;
  start)
    dotnet build src/ZnHygl.csproj -nologo -v q
    mono src/bin/Debug/net48/ZnHygl.exe ;;
  *)
    echo "usage: ./run.sh test|start" >&2
    exit 2 ;;
esac
