# Stands in for the SMS gateways: Clickatell-style session and REST calls, SMSPortal-style token calls.
import base64, json, os, secrets, threading, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
CFG = json.load(open(os.path.join(HERE, "smsgateway.json")))
BASIC = "Basic " + base64.b64encode(f"{CFG['client_id']}:{CFG['client_secret']}".encode()).decode()
state = {"balance": CFG["balance"]}
sessions, tokens, lock = set(), set(), threading.Lock()


def send(to, text, sender):
    """Uses 1 credit per part (up to 160, 320, more); answers the message id, or None without credit."""
    cost = 1 if len(text) <= 160 else 2 if len(text) <= 320 else 3
    with lock:
        if state["balance"] < cost:
            return None
        state["balance"] -= cost
    mid = secrets.token_hex(8)
    line = f"{time.strftime('%Y-%m-%d %H:%M:%S')} id={mid} from={sender} to={to} credits={cost} text={text!r}"
    print(line, flush=True)
    with open(os.path.join(HERE, CFG["log"]), "a") as f:
        f.write(line + "\n")
    return mid


class Handler(BaseHTTPRequestHandler):
    def reply(self, code, body):
        data = (body if isinstance(body, str) else json.dumps(body)).encode()
        self.send_response(code)
        self.send_header("Content-Type", "text/plain" if isinstance(body, str) else "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        url = urlsplit(self.path)
        q = {k: v[0] for k, v in parse_qs(url.query).items()}
        auth, path = self.headers.get("Authorization", ""), url.path
        if path == "/clickatell/http/auth":
            if (q.get("api_id"), q.get("user"), q.get("password")) != (CFG["api_id"], CFG["user"], CFG["password"]):
                return self.reply(200, "ERR: 001, Authentication failed")
            sessions.add(s := secrets.token_hex(16))
            return self.reply(200, "OK: " + s)
        if path.startswith("/clickatell/http/") and q.get("session_id") not in sessions:
            return self.reply(200, "ERR: 003, Session ID expired")
        if path == "/clickatell/http/getbalance":
            return self.reply(200, f"Credit: {state['balance']}")
        if path == "/clickatell/http/sendmsg":
            mid = send(q.get("to", ""), q.get("text", ""), q.get("from", ""))
            return self.reply(200, "ID: " + mid if mid else "ERR: 301, No Credit Left")
        if path == "/clickatell/rest/balance":
            if auth != CFG["api_key"]:
                return self.reply(401, {"error": "Invalid API key"})
            return self.reply(200, {"balance": float(state["balance"])})
        if path == "/smsportal/token":
            if auth != BASIC:
                return self.reply(401, {"error": "Invalid client id or secret"})
            tokens.add(t := secrets.token_hex(16))
            return self.reply(200, {"token": t})
        if path.startswith("/smsportal/") and auth.removeprefix("Bearer ") not in tokens:
            return self.reply(401, {"error": "Invalid token"})
        if path == "/smsportal/balance":
            return self.reply(200, {"balance": float(state["balance"])})
        if path == "/smsportal/send" and self.command == "POST":
            m = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))))
            mid = send(m.get("destination", ""), m.get("content", ""), m.get("from", ""))
            return self.reply(200, {"id": mid}) if mid else self.reply(402, {"error": "Insufficient credit"})
        self.reply(404, "ERR: 404, Unknown call")

    do_POST = do_GET

    def log_message(self, *args):
        pass


ThreadingHTTPServer(("127.0.0.1", CFG["port"]), Handler).serve_forever()
