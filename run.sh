#!/bin/bash
# ./run.sh test                   installs what is needed, starts MariaDB, builds, runs every test
# ./run.sh example [level ID | door ID | device]   the same set-up, then starts the example
# The database settings come from the environment (DB_HOST, DB_PORT, DB_USER, DB_PASSWORD, DB_NAME).
set -e
cd "$(dirname "$0")"
SUDO=$([ "$(id -u)" = 0 ] || echo sudo)
export DB_HOST=${DB_HOST:-127.0.0.1} DB_PORT=${DB_PORT:-3307} DB_USER=${DB_USER:-selsavio}
export DB_PASSWORD=${DB_PASSWORD:-selsavio} DB_NAME=${DB_NAME:-selsavio}
DATA=${DB_DATA:-/tmp/selsavio-mariadb}

if ! dpkg -s mono-complete xvfb mariadb-server unixodbc odbc-mariadb >/dev/null 2>&1; then
  $SUDO apt-get update
  $SUDO env DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb mariadb-server unixodbc odbc-mariadb
fi

# MariaDB on 127.0.0.1 with a data folder of its own. Table names are stored in lower case, as
# on the Windows servers the code was made for; strict mode is off for the given SQL.
if ! mysqladmin --socket="$DATA/sock" ping >/dev/null 2>&1; then
  if [ ! -d "$DATA/mysql" ]; then
    $SUDO mkdir -p "$DATA" && $SUDO chown mysql:mysql "$DATA"
    $SUDO mysql_install_db --user=mysql --datadir="$DATA" --lower-case-table-names=1 >/dev/null
  fi
  $SUDO mysqld --user=mysql --datadir="$DATA" --socket="$DATA/sock" --bind-address=127.0.0.1 \
    --port="$DB_PORT" --lower-case-table-names=1 --sql-mode=NO_ENGINE_SUBSTITUTION >"$DATA.log" 2>&1 &
  for i in $(seq 60); do mysqladmin --socket="$DATA/sock" ping >/dev/null 2>&1 && break; sleep 1; done
fi
$SUDO mysql --socket="$DATA/sock" -u root -e "CREATE DATABASE IF NOT EXISTS \`$DB_NAME\`;
  CREATE USER IF NOT EXISTS '$DB_USER'@'%' IDENTIFIED BY '$DB_PASSWORD';
  CREATE USER IF NOT EXISTS '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASSWORD';
  GRANT ALL ON *.* TO '$DB_USER'@'%'; GRANT ALL ON *.* TO '$DB_USER'@'localhost';"

dotnet build SelsaVio.slnx -c Release -v q -nologo
case "$1" in
  test)
    # The runner sits beside the tests and runs them in its own AppDomain, so the tests see the
    # entry assembly and application folder a host program has.
    PACKAGES=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
    cp -n "$PACKAGES"/xunit.runner.console/2.9.3/tools/net472/* tests/bin/Release/net48/
    cd tests/bin/Release/net48
    xvfb-run -a mono xunit.console.exe Tests.dll -parallel none -noappdomain ;;
  example)
    shift
    cd example/bin/Release/net48
    if [ -n "$DISPLAY" ]; then mono Example.exe "$@"; else xvfb-run -a mono Example.exe "$@"; fi ;;
  *) echo "usage: ./run.sh test | example [level ID | door ID | device]"; exit 2 ;;
esac
