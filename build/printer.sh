#!/bin/bash
# A local printer for the report windows: Mono's page settings need a default printer (without one they throw
# InvalidPrinterException). Installs CUPS with its PDF printer, starts it and makes "PDF" the default. Safe to run again.
set -e
export DEBIAN_FRONTEND=noninteractive
if ! command -v cupsd >/dev/null || [ ! -d /usr/share/ppd/cups-pdf ]; then
	apt-get update -qq
	apt-get install -y -qq --no-install-recommends cups cups-client printer-driver-cups-pdf >/dev/null
fi
pgrep -x cupsd >/dev/null || cupsd
for i in 1 2 3 4 5; do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF
