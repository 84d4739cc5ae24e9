#!/usr/bin/env python3
# Developer aid: builds the given parts in order and puts each file that fails to compile
# into that part's Compile Remove list, until the part builds. Usage: build/prune.py 007 014 ...
import os, re, subprocess, sys
root = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
dirs = {d[:3]: d for d in os.listdir(root) if d[:3].isdigit()}
MARK = "  <!-- Files that do not compile yet. -->\n  <ItemGroup>\n"
for part in sys.argv[1:]:
    d = os.path.join(root, dirs[part])
    proj = [f for f in os.listdir(d) if f.endswith('.csproj')][0]
    path = os.path.join(d, proj)
    for it in range(60):
        r = subprocess.run(['dotnet', 'build', proj, '-nologo', '-clp:ErrorsOnly', '-v:q'], cwd=d, capture_output=True, text=True)
        bad = set()
        for m in re.finditer(r'^(\S.*?\.cs)\(\d+,\d+\): error', r.stdout, re.M):
            f = os.path.relpath(m.group(1), d)
            if os.path.relpath(m.group(1), root).startswith('0'):
                bad.add(f)
        if r.returncode == 0:
            print(part, 'builds after', it, 'rounds'); break
        if not bad:
            print(part, 'fails outside its folder:\n', r.stdout[-3000:]); break
        s = open(path).read()
        i = s.index(MARK) + len(MARK)
        add = ''.join(f'    <Compile Remove="{f}" />\n' for f in sorted(bad))
        s = s[:i] + add + s[i:]
        open(path, 'w').write(s)
        print(part, 'round', it, 'removes', len(bad), flush=True)
    # keep the list sorted
    s = open(path).read()
    i = s.index(MARK) + len(MARK); j = s.index('  </ItemGroup>', i)
    items = sorted(set(s[i:j].splitlines(True)))
    open(path, 'w').write(s[:i] + ''.join(items) + s[j:])
