#!/usr/bin/env bash
# Inicia GenerarTXTEspecial.exe para un número de despacho, con el SQL Server de reemplazo de
# stubs/SqlServerStandIn levantado antes en 127.0.0.1:14330 (el puerto de HISTORIAL en src/App.config)
# y detenido al cerrar el programa. La ventana va al DISPLAY actual.
# Uso (después de dotnet build): ./iniciar.sh <número de despacho>
set -eu
cd "$(dirname "$0")"
mono stubs/SqlServerStandIn/bin/Debug/net48/SqlServerStandIn.exe &
servidor=$!
trap 'kill $servidor 2>/dev/null' EXIT
LANG=es_CL.ISO-8859-1 mono src/bin/Debug/net48/GenerarTXTEspecial.exe "$@"
