#!/bin/bash
# The job's test: the program run on a made-up Spotlight folder.
r=$PWD t=$(mktemp -d)
s=$t/Packages/Microsoft.Windows.ContentDeliveryManager_x/LocalState/Assets
mkdir -p $s $t/o
bmp(){ { printf BM; for v in $((54+$1*$2*4)) 0 54 40 $1 $2 $((32<<16|1)) 0 0 0 0 0 0; do
printf "$(printf '\\x%02x' $((v&255)) $((v>>8&255)) $((v>>16&255)) $((v>>24)))"; done
head -c $(($1*$2*4)) /dev/zero; } >$s/$3; }
bmp 1001 30 a; bmp 1200 25 b; bmp 1001 1002 tall; bmp 1000 30 edge; printf x >$s/small
cd $t/o && XDG_DATA_HOME=$t dotnet run --project $r/src/GetBackgroundImages
if [ "$(echo $(ls Assets))" = "a.jpg b.jpg" ] && cmp $s/a Assets/a.jpg && cmp $s/b Assets/b.jpg
then echo 1 passed, 0 failed; else echo 0 passed, 1 failed; exit 1; fi
