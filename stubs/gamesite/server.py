#!/usr/bin/env python3
"""Stand-in for the game site (www.gamesite.example, box.gamehub.example): a small HTTP proxy
on 127.0.0.1 that answers GET and HEAD for proxied requests (GET http://host/path) from the
files under this folder, stubs/gamesite/<host>/<path>; 404 for what is not there.
Usage: server.py PORT"""
import os, sys, mimetypes
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, unquote

ROOT = os.path.dirname(os.path.abspath(__file__))

class Site(BaseHTTPRequestHandler):
    def do_GET(self, body=True):
        url = urlsplit(self.path)
        host = url.hostname or (self.headers.get("Host") or "").split(":")[0]
        path = os.path.normpath(os.path.join(ROOT, host, unquote(url.path).lstrip("/")))
        if os.path.isdir(path):
            path = os.path.join(path, "index.htm")
        if not host or not path.startswith(ROOT + os.sep) or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Type", mimetypes.guess_type(path)[0] or "application/octet-stream")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        if body:
            self.wfile.write(data)

    def do_HEAD(self):
        self.do_GET(body=False)

ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Site).serve_forever()
