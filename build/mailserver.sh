#!/bin/bash
# Local mail server for the service tests: postfix (SMTP on 127.0.0.1:25, local mbox delivery) and
# dovecot (POP3 110/995, IMAP 143/993) with plain-text login on loopback. Users telvalix and
# requestor, password "secret". Safe to run again.
set -e
export DEBIAN_FRONTEND=noninteractive
if ! command -v dovecot >/dev/null || ! command -v postfix >/dev/null; then
	echo "postfix postfix/main_mailer_type select Local only" | debconf-set-selections
	echo "postfix postfix/mailname string localhost" | debconf-set-selections
	apt-get update -qq
	apt-get install -y -qq postfix dovecot-pop3d dovecot-imapd >/dev/null
fi
for u in telvalix requestor; do
	id $u >/dev/null 2>&1 || useradd -m $u
	echo "$u:secret" | chpasswd
	touch /var/mail/$u; chown $u:mail /var/mail/$u; chmod 660 /var/mail/$u
done
postconf -e inet_interfaces=loopback-only inet_protocols=ipv4 mydestination=localhost myhostname=localhost \
	mynetworks=127.0.0.0/8 relayhost= mailbox_size_limit=0
# dovecot's package leaves its TLS key to be made on first start (by systemd): make it here.
[ -f /etc/dovecot/private/dovecot.pem ] || openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost \
	-keyout /etc/dovecot/private/dovecot.key -out /etc/dovecot/private/dovecot.pem 2>/dev/null
cat >/etc/dovecot/conf.d/99-telvalix.conf <<'CONF'
listen = 127.0.0.1
disable_plaintext_auth = no
auth_mechanisms = plain login
mail_location = mbox:~/mail:INBOX=/var/mail/%u
mail_privileged_group = mail
CONF
postfix status >/dev/null 2>&1 && postfix reload || postfix start
if [ -f /run/dovecot/master.pid ] && kill -0 "$(cat /run/dovecot/master.pid)" 2>/dev/null; then doveadm reload; else dovecot; fi
for p in 25 110 143; do
	for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$p) 2>/dev/null && break; sleep 0.2; done
done
