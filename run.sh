#!/usr/bin/env bash
# Builds the program, its tests and the two stand-ins, starts the SQL Server stand-in, then runs
# the program (./run.sh) or the tests on a fresh database (./run.sh test).
set -e
cd "$(dirname "$0")"
ROOT=$PWD
dotnet build Tran834.slnx -nologo -v q
if [ "$1" = test ]; then
  cd tests/bin/Debug/net48 && rm -rf Tran834.db EDI && CONFIG=Tests.dll.config
else
  cd src/bin/Debug/net48 && CONFIG=cSharp_Tran834.exe.config
fi
mkdir -p EDI/Inbound EDI/Rejected EDI/Done
mono "$ROOT/stubs/SqlServer/bin/Debug/net48/SqlServerStandIn.exe" Tran834.db $CONFIG "$ROOT/src/Tran834Db.sql" > sqlserver.log 2>&1 &
SERVER=$!
trap 'kill $SERVER' EXIT
until grep -q listening sqlserver.log; do kill -0 $SERVER; sleep 0.2; done
if [ "$1" = test ]; then
  xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" Tests.dll
else
  mono cSharp_Tran834.exe
fi
