#!/bin/sh
# GUI（emFE_gui_MainWindow.exe）を Linux/Mono で起動する。表示は $DISPLAY（無ければ xvfb-run -a の下で実行する）。
# windir / systemDrive はコードが Windows の環境変数として読む値で、ここでこのマシンのフォルダに当てる。
# Program.Main は同じプロセス名の起動中 GUI を探す。Mono は他プロセスの名前を実行ファイル名で返すため、
# mono 本体を exe と同じ名前で bin/Debug に置き（ハードリンク、できなければコピー）、それで起動する。
cd "$(dirname "$0")/bin/Debug" || exit 1
host=emFE_gui_MainWindow
mono_bin=$(readlink -f "$(command -v mono)")
[ -x "$host" ] || ln -f "$mono_bin" "$host" 2>/dev/null || cp "$mono_bin" "$host" || exit 1
export MONO_IOMAP=all
export windir="${windir:-/usr}"
export systemDrive="${systemDrive:-/}"
exec ./"$host" emFE_gui_MainWindow.exe "$@"
