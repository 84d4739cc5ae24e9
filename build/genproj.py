#!/usr/bin/env python3
# Writes one SDK-style project per part (run once; the lists of left-out files are then kept by hand).
import os
parts = {
 '007': ('Dalsavik.Libraries', 'Library', []),
 '014': ('Dalsavik.Libraries.Sql', 'Library', ['007']),
 '002': ('Dalsavik.Libraries.XAF.Database.Layout', 'Library', ['007','014']),
 '001': ('Dalsavik.Libraries.XAF.Database.Service', 'Library', ['002','007']),
 '009': ('Dalsavik.Libraries.DBILibrary', 'Library', ['001','002','007']),
 '015': ('Dalsavik.Libraries.XAF.Database.Service.MSSql', 'Library', ['001','002','007','014']),
 '008': ('Dalsavik.Libraries.DBAccess', 'Library', ['001','002','007','009']),
 '016': ('Dalsavik.Libraries.XAF.UI', 'Library', ['007','009']),
 '003': ('Dalsavik.TelvaLix.MB29Conversion', 'Library', ['007','008','009']),
 '010': ('Dalsavik.Libraries.DBILibrary.MSSql', 'Library', ['001','002','007','008','009','015']),
 '011': ('Dalsavik.Libraries.Presentation', 'Library', ['001','002','007','008','009','016']),
 '017': ('Dalsavik.Libraries.XAF.UI.MSWindows', 'Library', ['001','002','007','009','016']),
 '013': ('Dalsavik.Libraries.RDLReports', 'Library', ['002','007','009','011','015','016']),
 '019': ('Dalsavik.TelvaLix.CustomConversion', 'Library', ['007','010']),
 '020': ('Dalsavik.TelvaLix.Database', 'Library', ['001','002','007','008','009','010','014','015']),
 '006': ('Dalsavik.TelvaLix.MBUtility', 'Exe', ['007','020']),
 '012': ('Dalsavik.Libraries.Presentation.MSWindows', 'Library', ['001','002','007','008','009','011','013','016','017']),
 '022': ('Dalsavik.TelvaLix.ServiceWorker', 'Library', ['007','008','009','020']),
 '018': ('Dalsavik.TelvaLix.Controls', 'Library', ['002','007','008','009','010','011','012','013','016','017','020']),
 '005': ('Dalsavik.TelvaLix.TelvaLix', 'WinExe', ['007','008','009','010','011','012','016','017','018','020']),
 '021': ('Dalsavik.TelvaLix.TelvaLixServiceConfiguration', 'Exe', ['007','008','009','011','012','018']),
}
dirs = {d[:3]: d for d in os.listdir('.') if d[:3].isdigit()}
for p, (name, kind, refs) in parts.items():
    lines = ['<Project Sdk="Microsoft.NET.Sdk">', '  <PropertyGroup>',
             f'    <AssemblyName>{name}</AssemblyName>', f'    <RootNamespace>{name}</RootNamespace>',
             f'    <OutputType>{kind}</OutputType>', '  </PropertyGroup>']
    if refs:
        lines.append('  <ItemGroup>')
        for r in refs:
            rn = parts[r][0]
            lines.append(f'    <ProjectReference Include="../{dirs[r]}/{rn}.csproj" />')
        lines.append('  </ItemGroup>')
    lines += ['  <!-- Files that do not compile yet; each part\'s issue empties this list. -->',
              '  <ItemGroup>', '  </ItemGroup>', '</Project>', '']
    open(f'{dirs[p]}/{name}.csproj', 'w').write('\n'.join(lines))
