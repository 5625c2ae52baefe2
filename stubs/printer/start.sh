#!/bin/bash
# Stand-in printer (this machine has none): CUPS with the cups-pdf printer "PDF" as the default
# printer. Each printed job lands as a PDF in $HOME/PDF. Run as root.
set -e
pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
for i in $(seq 50); do lpstat -r >/dev/null 2>&1 && break; sleep 0.2; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF
