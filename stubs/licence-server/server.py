#!/usr/bin/env python3
"""STAND-IN: the licence server, which these machines cannot reach.

Listens on 127.0.0.1 and answers every request with a refusal: a serialized
SoftwareActivationResponseListUnited whose errorMessage is set and which carries no licence, so
the installer stores nothing. Prints the address it listens on, for SELDANOR_ACTIVATION_URL.
    python3 stubs/licence-server/server.py [PORT]     (PORT 0 or none: a free port)
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from xml.sax.saxutils import escape

MESSAGE = "Activation refused: this licence server issues no licences."

BODY = ('<?xml version="1.0" encoding="utf-8"?>'
        '<SoftwareActivationResponseListUnited>'
        '<errorMessage>%s</errorMessage><items />'
        '</SoftwareActivationResponseListUnited>' % escape(MESSAGE)).encode("utf-8")


class Refuse(BaseHTTPRequestHandler):
    def answer(self):
        length = int(self.headers.get("Content-Length") or 0)
        if length:
            self.rfile.read(length)
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(BODY)))
        self.end_headers()
        self.wfile.write(BODY)

    do_GET = do_POST = answer

    def log_message(self, format, *args):
        sys.stderr.write("licence server: %s\n" % (format % args))


if __name__ == "__main__":
    server = HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 0), Refuse)
    print("http://127.0.0.1:%d/" % server.server_port, flush=True)
    server.serve_forever()
