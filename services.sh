# Installs what the build, the tests and the example need and starts the stand-ins they run on:
# PostgreSQL 15 + orafce in place of the Oracle database (schema from db/), the FTP server and the
# HIS web server. Sourced by test.sh and example.sh; run as root.
PACKAGES="mono-devel libgdiplus xvfb xauth postgresql-15 postgresql-15-orafce python3-pyftpdlib locales gcc"
missing=""
for p in $PACKAGES; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
fi
# The GBK locale: the pinyin codes of Usual read the ANSI code page, 936 on the Chinese Windows.
locale -a | grep -qi '^zh_CN.gbk$' || localedef -i zh_CN -f GBK zh_CN.GBK

# The database: a fresh "his" database (or DB_NAME) on each start, search_path oracle first so Oracle SQL runs.
DB_NAME=${DB_NAME:-his}
[ -d /etc/postgresql/15/main ] || pg_createcluster 15 main
pg_ctlcluster 15 main start >/dev/null 2>&1 || pg_ctlcluster 15 main status >/dev/null
psql_su() { runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 "$@"; }
psql_su -c "do \$\$ begin if not exists (select from pg_roles where rolname='his') then create role his login password 'his'; end if; end \$\$"
# KEEP_DB=1 keeps a database made from the same db/ files, with its rows (the example's).
schema=$(cat db/*.sql | md5sum | cut -c1-32)
made=$(psql_su -Atc "select shobj_description(oid, 'pg_database') from pg_database where datname = '$DB_NAME'")
if [ -z "${KEEP_DB:-}" ] || [ "$made" != "$schema" ]; then
    runuser -u postgres -- dropdb --if-exists "$DB_NAME"
    runuser -u postgres -- createdb -O his "$DB_NAME"
    psql_su -d "$DB_NAME" -c "create extension orafce" -c "alter database $DB_NAME set search_path = oracle, public, pg_catalog"
    for f in db/*.sql; do
        [ -e "$f" ] && PGOPTIONS="-c search_path=public,oracle,pg_catalog" PGPASSWORD=his psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U his -d "$DB_NAME" -f "$f" >/dev/null
    done
    psql_su -c "comment on database $DB_NAME is '$schema'"
fi

# The FTP server of FileTrans (port 21, fixed by the code) and the HIS web server, on this machine only.
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
FTP_ROOT=${FTP_ROOT:-/tmp/his-ftp}
WEB_ROOT=${WEB_ROOT:-/tmp/his-web}
WEB_PORT=${WEB_PORT:-8086}
mkdir -p "$FTP_ROOT" "$WEB_ROOT"
listening 21 || { nohup /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 21 -w -d "$FTP_ROOT" -u his -P his >/tmp/his-ftp.log 2>&1 & }
listening "$WEB_PORT" || { nohup /usr/bin/python3 -m http.server --bind 127.0.0.1 --directory "$WEB_ROOT" "$WEB_PORT" >/tmp/his-web.log 2>&1 & }
for i in $(seq 50); do listening 21 && listening "$WEB_PORT" && break; sleep 0.2; done
export FTP_ROOT WEB_ROOT WEB_PORT DB_NAME
