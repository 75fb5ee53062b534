#!/usr/bin/env bash
# Stand-in build of an xsp4 that starts on Mono 6: out/XspTls.dll and a patched copy out/xsp4.exe; skipped when out/xsp4.exe exists.
set -e
cd "$(dirname "$0")"
[ -f out/xsp4.exe ] && exit 0
mkdir -p out
mcs -t:library -out:out/XspTls.dll Tls.cs
mcs -r:/usr/lib/mono/gac/Mono.Cecil/0.11.0.0__0738eb9f132ed756/Mono.Cecil.dll -out:out/Patch.exe Patch.cs
mono out/Patch.exe /usr/lib/mono/4.5/xsp4.exe out/xsp4.tmp
mv out/xsp4.tmp out/xsp4.exe
