#!/bin/bash
# Builds the site and checks its jobs on an empty database, setting the site's own aside.
cd "$(dirname "$0")"
dotnet build src || exit 1
db=src/App_Data/CommunicationRig.db url=http://127.0.0.1:8080/
[ -f $db ] && mv $db $db.keep
./start.sh & site=$!
trap 'kill $site; wait $site; rm -f $db; [ -f $db.keep ] && mv $db.keep $db' EXIT
for i in $(seq 60); do curl -sf -o /dev/null $url && break; sleep 1; done

send() { [ "$(curl -s -o /dev/null -w '%{http_code} %{redirect_url}' --data-urlencode "Username=$1" $url)" = "302 $url" ]; }
names() { curl -s $url | grep -o '<li>[^,]*' | cut -c5- | paste -sd' '; }
banner() { curl -s $url | grep -q 'id="banner"'; }

test_send_and_list() { send '' && [ -z "$(names)" ] && send alice && send bob && [ "$(names)" = "bob alice" ]; }
test_banner_at_threshold() { send carol && send dave && ! banner && send erin && banner; }
test_failing_action_renders_error_view() {
    mv $db $db.moved
    local answer=$(curl -s -w '%{http_code}' $url)
    rm -f $db; mv $db.moved $db
    [[ $answer == *'could not be processed'*500 ]]
}

passed=0 failed=0
for t in test_send_and_list test_banner_at_threshold test_failing_action_renders_error_view; do
    if $t; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $t"; fi
done
echo "$passed passed, $failed failed"
[ $failed = 0 ]
