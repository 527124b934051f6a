#!/usr/bin/env bash
# Builds everything and runs all tests against the started site and database (./start.sh),
# then prints "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
./start.sh
rm -rf TestResults
status=0
dotnet test GrassPlantInfo.slnx -nologo --logger "trx;LogFileName=results.trx" --results-directory TestResults || status=$?
trx=$(ls TestResults/*.trx 2>/dev/null | head -1)
if [ -n "$trx" ]; then
    passed=$(grep -o 'passed="[0-9]*"' "$trx" | head -1 | tr -dc 0-9)
    failed=$(grep -o 'failed="[0-9]*"' "$trx" | head -1 | tr -dc 0-9)
    echo "${passed:-0} passed, ${failed:-0} failed"
else
    echo "0 passed, 1 failed"
fi
exit $status
