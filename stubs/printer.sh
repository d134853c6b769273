#!/bin/sh
# Substituto da impressora térmica (um dispositivo): a fila CUPS "Termica", com cups-pdf.
# Cada trabalho impresso nela vira um PDF em ~/PDF. Pode rodar mais de uma vez.
set -e
pronto() { LC_ALL=C lpstat -r 2>/dev/null | grep -qx "scheduler is running"; }
pronto || cupsd
until pronto; do sleep 1; done
lpadmin -p Termica -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d Termica
