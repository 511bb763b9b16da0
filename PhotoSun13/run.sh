#!/usr/bin/env bash
# Builds and starts the photo viewer under Mono with the desktop stand-ins in place: the
# Control Panel\Desktop registry key that Windows has (stubs/user32/registry; the native user32
# stand-in itself is mapped in by PhotoSun13.exe.config) and the browser opener (stubs/browser,
# first on PATH). Arguments go to the program: a picture path opens that picture.
# ARTIFACTS_PATH, when set, is passed to dotnet build as --artifacts-path (the build then stays out of the tree).
set -e
here="$(cd "$(dirname "$0")" && pwd)"
exe="$here/bin/Debug/net48/PhotoSun13.exe"; out=()
if [ -n "${ARTIFACTS_PATH:-}" ]; then exe="$ARTIFACTS_PATH/bin/PhotoSun13/debug/PhotoSun13.exe"; out=(--artifacts-path "$ARTIFACTS_PATH"); fi
dotnet build "$here/PhotoSun13.csproj" -nologo -v q "${out[@]}"
reg="$HOME/.mono/registry/CurrentUser/control panel/desktop"
if [ ! -e "$reg/values.xml" ]; then
  mkdir -p "$reg"
  cp "$here/../stubs/user32/registry/control panel/desktop/values.xml" "$reg/"
fi
export PATH="$here/../stubs/browser:$PATH"
cmd=(mono "$exe" "$@")
if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a "${cmd[@]}"; else exec "${cmd[@]}"; fi
