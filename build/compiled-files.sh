#!/usr/bin/env bash
# Prints, per project, how many of the first commit's .cs files it compiles and how many it keeps out.
cd "$(dirname "$0")/.."
first=$(git rev-list --max-parents=0 HEAD | tail -n 1)
printf '%-40s %8s %8s\n' project compiled out
for proj in */*.csproj; do
  dir=$(dirname "$proj")
  total=$(git ls-tree -r --name-only "$first" -- "$dir" | grep -c '\.cs$')
  out=$(grep -c '<Compile Remove=' "$proj")
  printf '%-40s %8d %8d\n' "$(basename "$proj" .csproj)" $((total - out)) "$out"
done
