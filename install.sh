#!/usr/bin/env bash
# Installs from Debian's packages what the program, its stand-ins in stubs/ and its tests need.
# The .NET SDK that builds it is on the machine already.
set -e
packages="mono-devel libmono-system-windows-forms4.0-cil xvfb xauth fonts-dejavu-core openjdk-17-jdk-headless aapt android-framework-res zipalign"
missing=""
for package in $packages; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    sudo=""
    [ "$(id -u)" = 0 ] || sudo=sudo
    $sudo apt-get update -qq
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq $missing
fi
