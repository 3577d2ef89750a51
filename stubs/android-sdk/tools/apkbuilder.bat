#!/usr/bin/env bash
# Stand-in for tools\apkbuilder.bat of the Android SDK of the program's day, which can't be had
# here: for `OUT.apk -u -z RESOURCES.ap_ -f classes.dex` it writes the unsigned apk, the packaged
# resources with classes.dex added (by Debian's aapt). Paths come in Windows form.
out=${1//\\//}
shift
while [ $# -gt 0 ]; do
    case "$1" in
        -z) resources=${2//\\//}; shift ;;
        -f) dex=${2//\\//}; shift ;;
    esac
    shift
done
cp "$resources" "$out" || exit 1
cd "$(dirname "$dex")" && aapt add "$out" "$(basename "$dex")" > /dev/null
