#!/usr/bin/env bash
# Starts PostgreSQL, applies the midtier's schema, and serves the UI at / and the midtier at /Midtier
# on http://localhost:8080/ with xsp4 (the copy that stubs/xsp builds). Run it as root after the build.
set -eu
cd "$(dirname "$0")"
top=$(pwd)
pg_ctlcluster 15 main start 2>/dev/null || true
until pg_isready -q; do sleep 1; done
su postgres -c "createuser ralvotra; createdb -O ralvotra ralvotra; psql -qc \"ALTER ROLE ralvotra PASSWORD 'ralvotra'\"" >/dev/null 2>&1 || true
PGOPTIONS=--client-min-messages=warning PGPASSWORD=ralvotra psql -q -h localhost -U ralvotra ralvotra -f RalvoTraMidtier/src/App_Data/schema.sql
bash stubs/xsp/build.sh
MONO_PATH=$top/stubs/xsp/out exec mono stubs/xsp/out/xsp4.exe --port 8080 --nonstop \
  --applications "/:$top/RalvoTraUI/src,/Midtier:$top/RalvoTraMidtier/src"
