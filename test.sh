set -e
apt-get update && apt-get install -y mono-runtime libmono-system4.0-cil python3-aiosmtpd
dotnet build src/LSMailer2/LSMailer2
export XDG_CONFIG_HOME=$(mktemp -d) SMTP_HOST=localhost
exe=src/LSMailer2/LSMailer2/bin/Debug/net48/LSMailer2.exe
mono $exe x y && echo FAIL: exit 0 with no server && exit 1
/usr/bin/python3 -u stubs/smtp.py > $XDG_CONFIG_HOME/log &
sleep 5
mono $exe "A subject" "A body" to@mailer.example
mono $exe Two "Second body" ""
kill $!
passed=0 failed=0
for line in "To: to@mailer.example" "Subject: A subject" "A body" "To: admin@mailer.example"; do
    grep -qx "$line" $XDG_CONFIG_HOME/log && passed=$((passed+1)) || { failed=$((failed+1)); echo "FAIL: $line"; }
done
echo "$passed passed, $failed failed"
[ $failed = 0 ]
