#!/usr/bin/env bash
# 必要なものを入れ、ビルドし、全テストを Mono + Xvfb で実行する (README のテストコマンド)
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v gcc >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete libgdiplus xvfb xauth gcc >/dev/null
fi
# テンプレート ts-500.db はビルド時に sqlite3 で作る。ts-500.db のパスワードは SQLCipher (libsqlcipher0)
if ! command -v sqlite3 >/dev/null || ! ldconfig -p | grep -q libsqlcipher.so.0; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq sqlite3 libsqlcipher0 >/dev/null
fi
# 本体装置スタンドイン (stubs/unit) の FTP は Debian の python3-pyftpdlib
if ! /usr/bin/python3 -c "import pyftpdlib" 2>/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq python3-pyftpdlib >/dev/null
fi
# フォームは Windows の日本語フォント (6x12) で配置されている: 同じ寸法の梅ゴシック (Ume Gothic) を fonts.conf で割り当てる
if ! dpkg -s fonts-horai-umefont >/dev/null 2>&1; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq fonts-horai-umefont >/dev/null
fi
dotnet build TS-500BPC.slnx -nologo -v q
export MONO_IOMAP=all
export FONTCONFIG_FILE="$PWD/fonts.conf"
# テストのデータフォルダ (%APPDATA% = $XDG_CONFIG_HOME) は毎回新しく
export XDG_CONFIG_HOME="$(mktemp -d)"
RUNNER="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$RUNNER" bin/Debug/TS-500BPC.Tests.dll -parallel none -noshadow | tee bin/test-output.txt
rc=${PIPESTATUS[0]}
set -e
# 実行結果の集計行: "N passed, N failed"
awk '/Total:/ { for (i = 1; i <= NF; i++) { if ($i == "Total:") t = $(i+1); if ($i == "Failed:" || $i == "Errors:") f += $(i+1) } }
     END { gsub(",", "", t); printf "%d passed, %d failed\n", t - f, f }' bin/test-output.txt
exit "$rc"
