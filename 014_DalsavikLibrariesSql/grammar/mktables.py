#!/usr/bin/env python3
# Builds src/Parser.Tables.cs from Sql.grammar: bison computes the LALR(1) automaton (XML report),
# which is re-encoded into the compressed table layout that Parser.yyparse reads.
# Usage (from this folder): python3 mktables.py   (needs bison)
import re, subprocess, collections, os, xml.etree.ElementTree as ET
here = os.path.dirname(os.path.abspath(__file__))
src = os.path.join(here, '..', 'src')
# token codes from the yyToken enum
s = open(os.path.join(src, 'Sql_parser.cs')).read()
i = s.index('public enum yyToken'); body = s[s.index('{', i) + 1:s.index('}', i)]
body = re.sub(r'//[^\n]*|/\*.*?\*/|///[^\n]*', '', body, flags=re.S)
tokens, v = {}, -1
for n, val in re.findall(r'\b([A-Za-z_]\w*)\s*(?:=\s*(-?\d+))?', body):
	v = int(val) if val else v + 1; tokens[n] = v
# grammar
decls, rules = [], []
for line in open(os.path.join(here, 'Sql.grammar')):
	line = line.rstrip('\n')
	if not line or line.startswith('#'): continue
	if line.startswith('%'): decls.append(line); continue
	num, rest = line.split(' ', 1)
	lhs, rhs = rest.split(':', 1)
	prec = None
	if '%prec' in rhs: rhs, prec = rhs.split('%prec'); prec = prec.strip()
	rules.append([None if num == '-' else int(num), lhs.strip(), rhs.split(), prec])
nonterms = list(dict.fromkeys(r[1] for r in rules))
acted = max(r[0] for r in rules if r[0])
split = 225; nxt = [acted + 1, split]
for r in rules:
	if r[0] is None:
		k = 1 if len(r[2]) == 1 else 0
		r[0] = nxt[k]; nxt[k] += 1
assert nxt[0] <= split and nxt[1] <= 270, nxt
nrules = 270
used = {t for r in rules for t in r[2] if t not in nonterms and not t.startswith("'")}
y = ['%token ' + t + ' ' + str(tokens[t]) for t in sorted(used | {w for d in decls for w in d.split()[1:] if w in tokens})] + ['%token UMINUS 700'] + decls + ['%start start', '%%']
for r in rules:
	y.append('%s: %s%s ;' % (r[1], ' '.join(r[2]) or '%empty', ' %prec ' + r[3] if r[3] else ''))
open('/tmp/sql.y', 'w').write('\n'.join(y) + '\n')
subprocess.run(['bison', '-Wno-conflicts-sr', '-Wno-conflicts-rr', '-Wno-other', '-x/tmp/sql.xml', '-o/tmp/sql.tab.c', '/tmp/sql.y'], check=True)
x = ET.parse('/tmp/sql.xml').getroot()
code = {t.get('name'): int(t.get('token-number')) for t in x.iter('terminal')}
def tokcode(n): return ord(n[1]) if n.startswith("'") and len(n) == 3 else code[n]
key = {(r[1], tuple(r[2])): r[0] for r in rules}
bmap = {}
for br in x.find('grammar').find('rules'):
	lhs = br.find('lhs').text; rhs = tuple(e.text for e in br.find('rhs') if e.tag == 'symbol')
	bmap[br.get('number')] = 0 if lhs == '$accept' else key[(lhs, rhs)]
rlen = [0] * nrules; rlhs = [None] * nrules
for r in rules: rlen[r[0]] = len(r[2]); rlhs[r[0]] = r[1]
rlen[0] = 2
states = {}
for st in x.find('automaton'):
	n = int(st.get('number')); a = st.find('actions')
	sh = {}; gt = {}; red = {}; dflt = None
	for t in a.find('transitions'):
		(sh if t.get('type') == 'shift' else gt)[t.get('symbol')] = int(t.get('state'))
	for e in a.find('errors'): red[e.get('symbol')] = 1
	for rd in a.find('reductions'):
		if rd.get('enabled') == 'false': continue
		rule = 0 if rd.get('rule') == 'accept' else bmap[rd.get('rule')]
		if rd.get('symbol') == '$default': dflt = rule
		else: red[rd.get('symbol')] = rule
	states[n] = (sh, gt, red, dflt)
# internal state numbers: reduce-only states are 255+rule, states with reductions come first
inum = {}; withdef = []; shiftonly = []
for n, (sh, gt, red, dflt) in sorted(states.items()):
	if not sh and not red and dflt is not None: inum[n] = 255 + dflt
	elif n == 0: inum[n] = 254
	elif red or dflt is not None: withdef.append(n)
	else: shiftonly.append(n)
ndef = 86
assert len(withdef) <= ndef, len(withdef)
order = withdef + shiftonly
assert len(order) <= 254, len(order)
for i, n in enumerate(order):
	if n is not None: inum[n] = i
order += [None] * (254 - len(order)) + [0]
atptr, atok, aact, ydef, yex = [], [], [], [], []
for i, n in enumerate(order):
	if n is None: atptr.append(-1); (ydef.append(1) if i < ndef else None); continue
	sh, gt, red, dflt = states[n]
	if sh:
		atptr.append(len(atok))
		ts = sorted(((tokcode(t), inum[d]) for t, d in sh.items()), reverse=True)
		for k, (t, d) in enumerate(ts):
			atok.append(t - 0x10000 + 0x8000 if k == len(ts) - 1 else t); aact.append(d)
	else: atptr.append(-1)
	if i < ndef:
		if not red: ydef.append(1 if dflt is None else dflt)
		else:
			ydef.append(~len(yex))
			for t, r in sorted(red.items(), key=lambda p: tokcode(p[0])): yex += [tokcode(t), r]
			yex += [-1, 1 if dflt is None else dflt]
# gotos per nonterminal
go, pgo_nt = [], {}
for nt in nonterms:
	g = {inum[n]: inum[st[1][nt]] for n, st in states.items() if nt in st[1]}
	if not g: continue
	dflt = collections.Counter(g.values()).most_common(1)[0][0]
	keys = sorted((k for k in g if g[k] != dflt), reverse=True)
	go += [~g[k] for k in reversed(keys)]; pgo_nt[nt] = len(go); go.append(~dflt); go += keys
go.append(-1)
pgo = [pgo_nt.get(rlhs[r], 0) if rlhs[r] else 0 for r in range(nrules)]
# debug tables
names = {v: k for k, v in tokens.items()}
stoken = ['"%s"' % names.get(c, '') for c in range(256, 658)]
svar = ['"$accept"'] + ['"%s"' % nt for nt in nonterms]
ntnum = {nt: -(k + 1) for k, nt in enumerate(nonterms)}
rules_idx, brule = [], []
for r in range(nrules + 1):
	rules_idx.append(len(brule))
	if r < nrules and rlhs[r]:
		rr = next(q for q in rules if q[0] == r)
		brule += [ntnum[rr[1]]] + [ntnum[t] if t in ntnum else tokcode(t) if t.startswith("'") else tokens[t] for t in rr[2]]
	elif r == 0: brule += [0, ntnum['start'], 0]
smap = list(range(255)); srmap = list(range(255)) + sorted({v for v in inum.values() if v >= 255}); srmap += [-1] * (452 - len(srmap))
def arr(t, name, a, per=20):
	rows = [', '.join(str(e) for e in a[k:k + per]) for k in range(0, len(a), per)]
	return '\t\tstatic readonly %s[] %s = {\n\t\t\t%s\n\t\t};\n' % (t, name, ',\n\t\t\t'.join(rows))
out = ['// Generated by grammar/mktables.py from grammar/Sql.grammar; do not edit.\nnamespace Dalsavik.Libraries.Sql {\n\tpublic partial class Parser {\n']
for t, nm, a in [('short', 'yyatptr', atptr), ('short', 'yyaaptr', atptr), ('short', 'yyatok', atok), ('short', 'yyaact', aact),
		('short', 'yydef', ydef), ('short', 'yyex', yex), ('short', 'yypgo', pgo), ('short', 'yygo', go), ('short', 'yyrlen', rlen),
		('short', 'yyrmap', list(range(nrules))), ('short', 'yysmap', smap), ('short', 'yysrmap', srmap), ('short', 'yyrules', rules_idx),
		('short', 'yybrule', brule), ('string', 'yystoken', stoken), ('string', 'yysvar', svar)]:
	out.append(arr(t, nm, a, 8 if t == 'string' else 20))
out.append('\t}\n}\n')
open(os.path.join(src, 'Parser.Tables.cs'), 'w').write(''.join(out))
print('states', len(states), 'with reductions', len(withdef), 'shift-only', len(shiftonly), 'rules', len(rules))
