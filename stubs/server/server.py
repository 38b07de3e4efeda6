#!/usr/bin/env python3
"""Stand-in for the three servers that CW Freak.NET and its updater talk to, which can't be had here.

It listens on 127.0.0.1 as an HTTP proxy: plain requests arrive with their full URL, https ones as
CONNECT host:443, answered with TLS using the certificate that start.sh made.  It keeps what it is
sent while it runs and answers from that:
  www.ranking-host.example  /cgi/cw_freak_net/[dev/]CW_Freak_NET.cgi   network ranking (GET ?ranking_X.csv, POST a best score)
  www.calvotor.example      /cgi/cw_freak_net/[dev/]oneline[_j].cgi    communication rooms (GET messages, POST one)
  updates.example           /cgi/cw_freak_net/Latest/<file>            the files of the folder named at start
Usage: server.py PORT CERTFILE KEYFILE LATEST_DIR
"""
import datetime
import os
import re
import ssl
import sys
import threading
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

RANKING_PATHS = ("/cgi/cw_freak_net/CW_Freak_NET.cgi", "/cgi/cw_freak_net/dev/CW_Freak_NET.cgi")
ROOM_PATHS = ("/cgi/cw_freak_net/oneline.cgi", "/cgi/cw_freak_net/oneline_j.cgi",
              "/cgi/cw_freak_net/dev/oneline.cgi", "/cgi/cw_freak_net/dev/oneline_j.cgi")
LATEST_PATH = "/cgi/cw_freak_net/Latest/"
RANKING_FIELDS = ("entrytime", "year", "month", "points", "wpm", "callsign", "extracted_callsign")

lock = threading.Lock()
rankings = {}   # (path, type, extracted_callsign) -> entry dict
rooms = {}      # path -> list of "datetime,callsign,message", newest first


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_CONNECT(self):
        self.send_response(200, "Connection established")
        self.end_headers()
        tls = self.server.tls.wrap_socket(self.connection, server_side=True)
        Handler(tls, self.client_address, self.server)
        self.close_connection = True

    def do_GET(self):
        self.route("GET")

    def do_POST(self):
        self.route("POST")

    def route(self, method):
        url = urllib.parse.urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "").split(":")[0]).lower()
        if host == "www.ranking-host.example" and url.path in RANKING_PATHS:
            self.ranking(url.path, method, urllib.parse.unquote(url.query).strip())
        elif host == "www.calvotor.example" and url.path in ROOM_PATHS:
            self.room(url.path, method)
        elif host == "updates.example" and url.path.startswith(LATEST_PATH) and method == "GET":
            self.latest(os.path.basename(url.path))
        else:
            self.reply(404, b"not found\n")

    def form(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("ascii")
        return {k: v[0] for k, v in urllib.parse.parse_qs(body, encoding="euc_jp").items()}

    def ranking(self, path, method, query):
        now = datetime.datetime.utcnow()
        if method == "POST":
            entry = self.form()
            if entry.get("type") not in ("M", "Y", "A") or any(f not in entry for f in RANKING_FIELDS):
                return self.reply(400, b"bad entry\n")
            entry["points"] = int(entry["points"])
            entry["sent"] = now
            key = (path, entry["type"], entry["extracted_callsign"])
            with lock:
                if key not in rankings or entry["points"] > rankings[key]["points"]:
                    rankings[key] = entry
            return self.reply(200, b"OK\n")
        match = re.match(r"ranking_([MYA])\.csv$", query)
        if not match:
            return self.reply(404, b"not found\n")
        kind = match.group(1)
        with lock:
            entries = [e for (p, t, _), e in rankings.items() if p == path and t == kind]
        if kind == "M":
            entries = [e for e in entries if (int(e["year"]), int(e["month"])) == (now.year, now.month)]
        elif kind == "Y":
            entries = [e for e in entries if int(e["year"]) == now.year]
        entries.sort(key=lambda e: -e["points"])
        lines = [",".join([str(e[f]) for f in RANKING_FIELDS] + ["1" if now - e["sent"] < datetime.timedelta(hours=24) else "0"])
                 for e in entries]
        lines.append("END")
        self.reply(200, "".join(line + "\r\n" for line in lines).encode("euc_jp"))

    def room(self, path, method):
        with lock:
            messages = rooms.setdefault(path, [])
            if method == "POST":
                message = self.form()
                stamp = datetime.datetime.utcnow().strftime("%Y/%m/%d %H:%M:%S")
                messages.insert(0, "%s,%s,%s" % (stamp, message.get("callsign", ""), message.get("message", "")))
                body = b"OK\n"
            else:
                body = "".join(line + "\r\n" for line in messages).encode("euc_jp")
        self.reply(200, body)

    def latest(self, name):
        full = os.path.join(self.server.latest_dir, name)
        if not os.path.isfile(full):
            return self.reply(404, b"not found\n")
        with open(full, "rb") as f:
            self.reply(200, f.read(), "application/octet-stream")

    def reply(self, code, body, content_type="text/plain"):
        self.send_response(code)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    port, certfile, keyfile, latest_dir = sys.argv[1:5]
    server = ThreadingHTTPServer(("127.0.0.1", int(port)), Handler)
    server.tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    server.tls.load_cert_chain(certfile, keyfile)
    server.latest_dir = latest_dir
    server.serve_forever()


if __name__ == "__main__":
    main()
