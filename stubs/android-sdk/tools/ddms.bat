#!/usr/bin/env bash
# Stand-in for the Android SDK's Dalvik Debug Monitor (tools\ddms.bat), a host program that
# can't be had here.
echo "DDMS stand-in started"
