#!/usr/bin/env bash
# Starts EthernetControl against two stand-in relay boards (stubs/RelayBoards) on loopback:
# discovery goes to 127.0.0.2, the boards are 127.0.0.3 and 127.0.0.4.
set -e
cd "$(dirname "$0")/.."
dotnet build stubs/RelayBoards
dotnet build src
mono stubs/RelayBoards/bin/Debug/net48/RelayBoards.exe 127.0.0.2 127.0.0.3 "Kart 1" 24 45 127.0.0.4 "Kart 2" 31 60 &
boards=$!
trap 'kill $boards' EXIT
config=src/bin/Debug/net48/EthernetControl.exe.config
sed -i 's|<value>.*</value>|<value>127.0.0.2</value>|' "$config"
mono src/bin/Debug/net48/EthernetControl.exe
