#!/bin/sh
# GUI（emFE_gui_MainWindow.exe）を Linux/Mono で起動する。表示は $DISPLAY（無ければ xvfb-run -a の下で実行する）。
# windir / systemDrive はコードが Windows の環境変数として読む値で、ここでこのマシンのフォルダに当てる。
cd "$(dirname "$0")" || exit 1
export MONO_IOMAP=all
export windir="${windir:-/usr}"
export systemDrive="${systemDrive:-/}"
exec mono bin/Debug/emFE_gui_MainWindow.exe "$@"
