#!/bin/sh
# Stand-in for the installer's uninst.bat, which is not part of this project. The uninstaller
# starts it from the current directory; it only leaves a trace there, a line in uninst.log.
echo "uninst.bat ran $(date)" >> uninst.log
