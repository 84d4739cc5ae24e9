#!/bin/bash
# Windows authentication under Mono is Kerberos: a local MIT Kerberos realm (KDC on 127.0.0.1, no reverse DNS) with a
# principal for this account and the service principal that Mono's SqlClient asks for to reach the SQL Server stand-in
# on a port (MSSQLSvc/localhost:<port>, for Data Source 127.0.0.1,<port>). Starts the KDC and gets the account's ticket
# (from its keytab, so it can be run again for another port). Safe to run again.
#   usage: bash build/kerberos.sh [port]   (default 14330)
set -e
export DEBIAN_FRONTEND=noninteractive
port=${1:-14330} realm=TELVALIX.LOCAL account=$(id -un) keytab=/etc/krb5kdc/$(id -un).keytab
if ! command -v krb5kdc >/dev/null || ! command -v kadmin.local >/dev/null || ! command -v kinit >/dev/null; then
	echo "krb5-config krb5-config/default_realm string $realm" | debconf-set-selections
	apt-get update -qq
	apt-get install -y -qq krb5-kdc krb5-admin-server krb5-user >/dev/null
fi
cat >/etc/krb5.conf <<CONF
[libdefaults]
	default_realm = $realm
	rdns = false
	dns_lookup_kdc = false
	dns_lookup_realm = false
[realms]
	$realm = {
		kdc = 127.0.0.1
	}
CONF
[ -f /var/lib/krb5kdc/principal ] || kdb5_util create -s -r $realm -P "$(head -c 24 /dev/urandom | base64)" >/dev/null
for p in "$account" "MSSQLSvc/localhost:$port"; do
	kadmin.local -q "getprinc $p" 2>/dev/null | grep -q '^Principal:' || kadmin.local -q "addprinc -randkey $p" >/dev/null 2>&1
done
[ -f $keytab ] || kadmin.local -q "ktadd -k $keytab $account" >/dev/null
pgrep -x krb5kdc >/dev/null || krb5kdc
kinit -k -t $keytab "$account"
