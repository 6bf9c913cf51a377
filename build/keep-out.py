#!/usr/bin/env python3
"""Builds one project and keeps each .cs file that has an error out with <Compile Remove> (the first error as
its reason), until the project builds. --refresh first takes every Remove line away, so that files which
compile now come back. Usage: build/keep-out.py PART/X.csproj [--refresh] [--with-references]
(it does not restore: after adding a package, run `dotnet restore PART/X.csproj` once)"""
import html, os, re, subprocess, sys

proj = os.path.abspath(sys.argv[1]); pdir = os.path.dirname(proj)
REMOVE = re.compile(r'^    <Compile Remove="[^"]*" /> <!-- .*-->\n', re.M)
if '--refresh' in sys.argv:
    text = REMOVE.sub('', open(proj).read())
    open(proj, 'w').write(text)
args = ['dotnet', 'build', proj, '-nologo', '-v:q', '-clp:NoSummary', '--no-restore']
if '--with-references' not in sys.argv:
    args.append('-p:BuildProjectReferences=false')
for it in range(100):
    out = subprocess.run(args, capture_output=True, text=True, cwd=pdir).stdout
    errs = {}
    for line in out.splitlines():
        m = re.match(r'\s*(.+?\.cs)\(\d+,\d+\): error (CS\d+): (.*?) \[(.+?\.csproj)\]', line)
        if m and os.path.abspath(m.group(4)) == proj:
            f = os.path.relpath(os.path.abspath(os.path.join(pdir, m.group(1))), pdir)
            errs.setdefault(f, (m.group(2), m.group(3)))
    if not errs:
        rest = sorted({l.strip() for l in out.splitlines() if ': error ' in l})
        print(f'{os.path.basename(proj)}: builds' if not rest else '\n'.join(rest))
        break
    print(f'pass {it}: keeping {len(errs)} more files out', flush=True)
    add = ''
    for f, (code, msg) in sorted(errs.items()):
        reason = re.sub(r'\s+', ' ', msg.split(' (are you missing')[0].replace('--', '-'))[:160]
        add += f'    <Compile Remove="{html.escape(f.replace("/", chr(92)))}" /> <!-- {code}: {html.escape(reason, quote=False)} -->\n'
    t = open(proj).read(); i = t.rindex('  </ItemGroup>\n</Project>')
    open(proj, 'w').write(t[:i] + add + t[i:])
