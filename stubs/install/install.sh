#!/usr/bin/env bash
# Stand-in installation, not part of the program: lays out in folder $1 what the program reads
# under c:\gvci and on the drive named in drive.bin. Under Mono such paths are plain names in
# the current folder, so the program is started from $1. The databases are SQLite files (see
# stubs/OleDb) made from the schema scripts and data in src/Schema and the settings in
# userconf.csv; the button art is one blank placeholder a state.
set -e
here=$(cd "$(dirname "$0")" && pwd)
schema="$here/../../src/Schema"
mkdir -p "$1"
cd "$1"
rm -f 'c:\gvci\system\userconf.mdb' 'D:\gvciData\data\system\gdsmultilanguage.mdb'
printf 'D\r\n' > 'c:\gvci\bin\drive.bin'
sqlite3 'c:\gvci\system\userconf.mdb' < "$schema/userconf.sql"
sqlite3 'c:\gvci\system\userconf.mdb' ".import --csv --skip 1 '$here/userconf.csv' Config"
sqlite3 'D:\gvciData\data\system\gdsmultilanguage.mdb' < "$schema/gdsmultilanguage.sql"
sqlite3 'D:\gvciData\data\system\gdsmultilanguage.mdb' ".import --csv --skip 1 '$schema/gdsmultilanguage.csv' CALVOBEX_MSG"
mkdir -p C:/gvci/images/buttons
for name in ve_{main,sub,sub_main}_{bg,left,right}_bt ve_sub_main_{bg,left,right}2_1_bt; do
    cp "$here/normal.png" "C:/gvci/images/buttons/$name.png"
    cp "$here/hover.png" "C:/gvci/images/buttons/${name}_o.png"
    cp "$here/pressed.png" "C:/gvci/images/buttons/${name}_c.png"
done
cp "$here/../../src/Resources/Blank.png" 'c:\gvci\Images\Manual\title_icon.png'
