#!/bin/sh
# Starts the SMS gateway stand-in in the background unless its port already answers, then waits for it.
cd "$(dirname "$0")"
up() { python3 -c 'import json, socket; socket.create_connection(("127.0.0.1", json.load(open("smsgateway.json"))["port"]), 1)' 2>/dev/null; }
up && exit 0
nohup python3 smsgateway.py >/dev/null 2>&1 &
for i in $(seq 50); do up && exit 0; sleep 0.2; done
echo "smsgateway did not start" >&2
exit 1
