#!/bin/sh
# Registers stubs/browser.exe of this checkout as the default browser in Mono's registry, as
# HKEY_CLASSES_ROOT\HTTP\shell\open\command quoted as Windows writes it: "path" %1.
# Mono keeps ClassesRoot in /etc/mono/registry for every user, so this is run as root.
set -e
exe="$(cd "$(dirname "$0")" && pwd)/browser.exe"
key=/etc/mono/registry/ClassesRoot/http/shell/open/command
mkdir -p $key
printf '<values>\n<value name=""\ntype="string">&quot;%s&quot; %%1</value>\n</values>\n' "$exe" > $key/values.xml
