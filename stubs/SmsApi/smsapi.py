#!/usr/bin/env python3
"""Stand-in for the SmsApi.pl HTTP gateway (a stub, not the real gateway).

Answers the two calls of the plain HTTP interface that the program uses, on 127.0.0.1:
  user.do?username=U&password=<md5>&credits=1           -> "Points: N"
  sms.do?username=U&password=<md5>&to=N&message=T&...    -> "OK:<id>:<points>"
A wrong password answers ERROR:101, too few points ERROR:103. Each accepted message is charged its
parts (160/153 characters in the GSM alphabet, 70/67 otherwise) and appended to the outbox file as a
JSON line {"to", "message", "parts"}.
Usage: smsapi.py [--port 8089] [--outbox FILE] --account user:password:points ...
"""
import argparse, hashlib, http.server, json, urllib.parse, threading

GSM = ("@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?¡"
       "ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà")
GSM_EXT = "^{}\\[~]|€\f"


def parts(text):
    if all(c in GSM or c in GSM_EXT for c in text):
        n = sum(2 if c in GSM_EXT else 1 for c in text)
        return 1 if n <= 160 else -(-n // 153)
    return 1 if len(text) <= 70 else -(-len(text) // 67)


class Gateway(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        q = {k: v[0] for k, v in urllib.parse.parse_qs(url.query, encoding="utf-8").items()}
        account = accounts.get(q.get("username", ""))
        if account is None or hashlib.md5(account["password"].encode()).hexdigest() != q.get("password"):
            answer = "ERROR:101"
        elif url.path.endswith("/user.do"):
            answer = "Points: %d" % account["points"]
        elif url.path.endswith("/sms.do") and q.get("to") and q.get("message"):
            with lock:
                n = parts(q["message"])
                if n > account["points"]:
                    answer = "ERROR:103"
                else:
                    account["points"] -= n
                    sent.append(1)
                    with open(args.outbox, "a", encoding="utf-8") as f:
                        f.write(json.dumps({"to": q["to"], "message": q["message"], "parts": n}, ensure_ascii=False) + "\n")
                    answer = "OK:%d:%d" % (len(sent), n)
        else:
            answer = "ERROR:13"
        body = answer.encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


parser = argparse.ArgumentParser()
parser.add_argument("--port", type=int, default=8089)
parser.add_argument("--outbox", default="sms-outbox.jsonl")
parser.add_argument("--account", action="append", default=[])
args = parser.parse_args()
accounts = {}
for a in args.account:
    user, password, points = a.rsplit(":", 2)
    accounts[user] = {"password": password, "points": int(points)}
lock, sent = threading.Lock(), []
http.server.ThreadingHTTPServer(("127.0.0.1", args.port), Gateway).serve_forever()
