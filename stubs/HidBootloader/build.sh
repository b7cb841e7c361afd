#!/bin/sh
# Builds the stand-in HID bootloader (standinhid.c) as libstandinhid.so next to this script.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -Wall -fvisibility=hidden -o libstandinhid.so standinhid.c -ldl -lpthread
