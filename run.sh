#!/usr/bin/env bash
# bash run.sh test   installs what is missing, builds everything and runs all the tests
# bash run.sh start  the same install and build, then starts the program
set -euo pipefail
cd "$(dirname "$0")"

if ! dpkg -s mono-complete xvfb openssl >/dev/null 2>&1; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-complete xvfb openssl
fi
# The Closure Compiler jar, from the npm registry.
[ -f node_modules/google-closure-compiler-java/compiler.jar ] || npm ci
dotnet build Zalnolia.SE.UICompiler.sln

pids=()
tls=$(mktemp -d)
trap 'kill "${pids[@]}" 2>/dev/null || true; rm -rf "$tls"' EXIT
# The stand-in for the Closure Compiler web service; the program's and the tests' web requests
# reach it through the proxy setting (set here, after the build). It answers https with a
# certificate made for this run, trusted only by the Mono certificate store in $tls.
openssl req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=closure-compiler.appspot.com \
    -addext subjectAltName=DNS:closure-compiler.appspot.com -keyout "$tls/key.pem" -out "$tls/cert.pem" 2>/dev/null
export XDG_CONFIG_HOME=$tls
cert-sync --user --quiet "$tls/cert.pem"
python3 stubs/closure_compiler_service.py 18080 "$tls/cert.pem" "$tls/key.pem" & pids+=($!)
export http_proxy=http://127.0.0.1:18080

case "${1:-test}" in
    start)
        mono Zalnolia.SE.UICompiler.UI/bin/Debug/net48/Zalnolia.SE.UICompiler.UI.exe
        ;;
    test)
        # The window tests need a display.
        if [ -z "${DISPLAY:-}" ]; then
            Xvfb :97 -screen 0 1024x768x24 & pids+=($!)
            export DISPLAY=:97
        fi
        dotnet test Zalnolia.SE.UICompiler.sln --no-build 2>&1 | tee /tmp/uicompiler-tests.log
        # The summary again as a plain "N passed, N failed" line.
        sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\).*/tests: \2 passed, \1 failed/p' /tmp/uicompiler-tests.log
        ;;
esac
