#!/bin/sh
# Stand-in for the values Windows and Internet Explorer keep for this user, written into Mono's
# registry: Shell Folders\Recent (a folder it creates under $APPDATA), Internet Explorer's
# svcVersion 11 and the registered owner. Run it once, with the HOME and APPDATA the programs get.
set -e
: "${APPDATA:=$HOME/AppData/Roaming}"
RECENT="$APPDATA/Microsoft/Windows/Recent"
mkdir -p "$RECENT"
csharp -e "
Microsoft.Win32.Registry.SetValue(@\"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders\", \"Recent\", \"$RECENT\");
Microsoft.Win32.Registry.SetValue(@\"HKEY_LOCAL_MACHINE\Software\Microsoft\Internet Explorer\", \"svcVersion\", \"11.0.9600.16428\");
Microsoft.Win32.Registry.SetValue(@\"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows NT\CurrentVersion\", \"RegisteredOwner\", \"$(id -un)\");"
echo "Recent: $RECENT"
