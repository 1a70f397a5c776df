#!/usr/bin/env bash
# Stand-in for the workshop's printer (a device is not rebuilt): starts CUPS with a cups-pdf queue
# "PDF" as the default printer, from Debian's cups and printer-driver-cups-pdf. A printed page
# becomes a PDF file in ~/PDF/ of the user who prints. Run as root.
set -euo pipefail
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 50); do lpstat -r 2>/dev/null | grep -q 'is running' && break; sleep 0.1; done
lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
