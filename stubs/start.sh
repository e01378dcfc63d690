#!/usr/bin/env bash
# Starts the stand-ins and the server that the program and its tests use, all on 127.0.0.1:
#   stubs/SqlServer - SQL Server stand-in on port 1433: database ksiegowosc, user sa, password haslo
#   stubs/SmsApi    - SmsApi.pl gateway stand-in on port 8089: accounts demo/demo123 (1000 points)
#                     and ubogi/ubogi123 (1 point); sent SMS in .run/sms-outbox.jsonl
#   aiosmtpd        - a real SMTP server (Debian python3-aiosmtpd) on port 2525; mail in .run/mail
# Data, logs and process ids go to .run/.
#   bash stubs/start.sh           start them in the background
#   bash stubs/start.sh stop      stop them
#   bash stubs/start.sh program   start them, build and run the program, stop them when it closes
set -e
cd "$(dirname "$0")/.."
run=.run
if [ "$1" = stop ]; then
    [ -f $run/pids ] && kill $(cat $run/pids) 2>/dev/null || true
    rm -f $run/pids
    exit 0
fi
mkdir -p $run/mail/tmp $run/mail/new $run/mail/cur
dotnet build stubs/SqlServer -o $run/SqlServer -nologo -v q >/dev/null
dotnet $run/SqlServer/SqlServer.dll --port 1433 --user sa --password haslo --data $run/data --db ksiegowosc > $run/sqlserver.log 2>&1 &
echo $! >> $run/pids
/usr/bin/python3 stubs/SmsApi/smsapi.py --port 8089 --outbox $run/sms-outbox.jsonl --account demo:demo123:1000 --account ubogi:ubogi123:1 > $run/smsapi.log 2>&1 &
echo $! >> $run/pids
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox $run/mail > $run/smtp.log 2>&1 &
echo $! >> $run/pids
for port in 1433 8089 2525; do
    for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
done
if [ "$1" = program ]; then
    trap 'bash stubs/start.sh stop' EXIT
    dotnet build src -nologo -v q >/dev/null
    dotnet build stubs/edit -nologo -v q >/dev/null
    sed -i 's#https://api.smsapi.pl/#http://127.0.0.1:8089/#' src/bin/Debug/program.exe.config
    export MONO_IOMAP=all LANG=pl_PL.UTF-8
    if [ -n "$DISPLAY" ]; then mono src/bin/Debug/program.exe; else xvfb-run -a mono src/bin/Debug/program.exe; fi
fi
