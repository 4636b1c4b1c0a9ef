#!/usr/bin/env python3
"""Stand-in for the QUAREBEX partner: its REST API (basic authentication, JSON) and its SOAP 1.1
services (CashManagementService, InventoryCostService), which cannot be reached from here.

    python3 stubs/partner_stub.py --port P [--user U --password W] [--record DIR]

Listens on 127.0.0.1 (port 0 picks a free one; the first line printed names the address).
With --user, every request must carry that basic authentication, otherwise 401.
Every request is recorded (method, path, SOAPAction, Authorization, body, status) and served back by
GET /requests as a JSON list; with --record, also appended as one JSON line to DIR/requests.jsonl.
A REST POST gets 200 with its own JSON body echoed back (the resource as stored); a SOAP request gets
an envelope holding an empty <OperationName>Response in the operation's namespace.
"""
import argparse
import base64
import json
import os
import sys
import threading
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

SOAP_NS = "http://schemas.xmlsoap.org/soap/envelope/"


class PartnerHandler(BaseHTTPRequestHandler):
    def do_GET(self):
        if self.path == "/requests":
            with self.server.lock:
                self.answer(200, "application/json", json.dumps(self.server.requests))
        else:
            self.answer(404, "text/plain", "not found")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8")
        soap_action = self.headers.get("SOAPAction")
        if not self.authorized():
            status, content_type, answer = 401, "text/plain", "unauthorized"
        elif soap_action is not None or body.lstrip().startswith("<"):
            status, content_type, answer = soap_answer(body)
        else:
            status, content_type, answer = 200, "application/json", body or "{}"
        self.record(soap_action, body, status)
        extra = {"WWW-Authenticate": 'Basic realm="partner"'} if status == 401 else {}
        self.answer(status, content_type, answer, extra)

    def authorized(self):
        if self.server.user is None:
            return True
        expected = "Basic " + base64.b64encode(
            ("%s:%s" % (self.server.user, self.server.password or "")).encode("utf-8")).decode("ascii")
        return self.headers.get("Authorization") == expected

    def record(self, soap_action, body, status):
        entry = {"method": self.command, "path": self.path,
                 "soapAction": soap_action.strip('"') if soap_action else None,
                 "authorization": self.headers.get("Authorization"), "body": body, "status": status}
        with self.server.lock:
            self.server.requests.append(entry)
            if self.server.record_dir:
                with open(os.path.join(self.server.record_dir, "requests.jsonl"), "a", encoding="utf-8") as f:
                    f.write(json.dumps(entry) + "\n")

    def answer(self, status, content_type, text, headers=None):
        data = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", content_type + "; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        for name, value in (headers or {}).items():
            self.send_header(name, value)
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        sys.stderr.write("partner_stub: %s\n" % (format % args))


def soap_answer(body):
    try:
        operation = ET.fromstring(body).find("{%s}Body" % SOAP_NS)[0]
    except (ET.ParseError, TypeError, IndexError):
        return 400, "text/plain", "not a SOAP 1.1 envelope"
    namespace, name = operation.tag[1:].split("}", 1) if operation.tag.startswith("{") else ("", operation.tag)
    envelope = ('<s:Envelope xmlns:s="%s"><s:Body><%sResponse xmlns="%s"/></s:Body></s:Envelope>'
                % (SOAP_NS, name, namespace))
    return 200, "text/xml", envelope


def main():
    parser = argparse.ArgumentParser(description="Local stand-in for the QUAREBEX partner's REST API and SOAP services")
    parser.add_argument("--port", type=int, required=True)
    parser.add_argument("--user")
    parser.add_argument("--password")
    parser.add_argument("--record")
    args = parser.parse_args()

    server = ThreadingHTTPServer(("127.0.0.1", args.port), PartnerHandler)
    server.user, server.password, server.record_dir = args.user, args.password, args.record
    server.requests, server.lock = [], threading.Lock()
    if args.record:
        os.makedirs(args.record, exist_ok=True)
    print("Listening on http://127.0.0.1:%d/" % server.server_address[1], flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
