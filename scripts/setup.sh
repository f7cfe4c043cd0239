#!/usr/bin/env bash
# Installs what a new machine lacks (Debian packages) and starts the services the tests need.
set -euo pipefail
need=()
command -v mono >/dev/null || need+=(mono-complete)
if ((${#need[@]})); then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
