#!/usr/bin/env bash
# Starts the program: MariaDB (the schema is loaded when the database is missing) and CUPS, a build,
# then Selnovia.Forms.exe on Mono under Xvfb (or on $DISPLAY when one is set).
set -e
cd "$(dirname "$0")"
service mariadb start >/dev/null 2>&1 || true
if ! mysql -uselnovia -pselnovia -h127.0.0.1 -e "select 1 from tb_user limit 1" selnovia >/dev/null 2>&1; then
    bash db/load.sh
fi
service cups start >/dev/null 2>&1 || true
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
dotnet build Selnovia.sln
cd Selnovia.Forms/bin/Debug
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
    exec mono Selnovia.Forms.exe
else
    exec xvfb-run -a -s "-screen 0 1280x800x24" mono Selnovia.Forms.exe
fi
