#!/usr/bin/env python3
"""Stand-in for the Closure Compiler web service, which these machines cannot reach.

An HTTP service on 127.0.0.1, at the port given on its command line. It takes the form that
CCRESTArgumentBuilder posts, compiles js_code for real with the Closure Compiler jar from
node_modules, and answers the XML that CCRESTResultBuilder reads. The program reaches it through
the proxy setting, http_proxy=http://127.0.0.1:PORT, which tunnels its https request here; the
tunnel's TLS uses the certificate and key given (run.sh makes them for each run).

Usage: python3 stubs/closure_compiler_service.py PORT CERTIFICATE KEY
"""
import json
import os
import ssl
import subprocess
import sys
import tempfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs
from xml.etree import ElementTree

JAR = os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "node_modules",
                   "google-closure-compiler-java", "compiler.jar")
LEVELS = ("WHITESPACE_ONLY", "SIMPLE_OPTIMIZATIONS", "ADVANCED_OPTIMIZATIONS")


def compile_js(code, level):
    """Returns the compiled code ("" when there are errors) and the compiler's errors."""
    with tempfile.TemporaryDirectory() as folder:
        source = os.path.join(folder, "input.js")
        with open(source, "w", encoding="utf-8") as f:
            f.write(code)
        run = subprocess.run(["java", "-jar", JAR, "--charset", "UTF-8", "--compilation_level", level,
                              "--error_format", "JSON", "--js", source],
                             capture_output=True, encoding="utf-8")
    errors = [m for m in json.loads(run.stderr or "[]") if m["level"] == "error"]
    return ("" if errors else run.stdout), errors


def answer(form):
    root = ElementTree.Element("compilationResult")
    code = form.get("js_code", [None])[0]
    level = form.get("compilation_level", [""])[0]
    if code is None or level not in LEVELS:
        server_errors = ElementTree.SubElement(root, "serverErrors")
        if code is None:
            ElementTree.SubElement(server_errors, "error", code="1").text = "No js_code was given"
        else:
            ElementTree.SubElement(server_errors, "error", code="2").text = "Unknown compilation_level: " + level
        return root

    compiled, errors = compile_js(code, level)
    if form.get("output_info", [""])[0] == "errors":
        lines = code.split("\n")
        errors_element = ElementTree.SubElement(root, "errors")
        for error in errors:
            lineno = error.get("line", 0)
            line = lines[lineno - 1] if 0 < lineno <= len(lines) else ""
            ElementTree.SubElement(errors_element, "error", type=error.get("key", ""),
                                   lineno=str(lineno), line=line).text = error["description"]
    else:
        ElementTree.SubElement(root, "compiledCode").text = compiled
    return root


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    tls = None

    def do_CONNECT(self):
        """The program's https request comes as a tunnel through the proxy: this service is its far end."""
        self.send_response(200)
        self.end_headers()
        self.connection = self.tls.wrap_socket(self.connection, server_side=True)
        self.rfile = self.connection.makefile("rb")
        self.wfile = self.connection.makefile("wb")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        reply = ElementTree.tostring(answer(parse_qs(body, keep_blank_values=True)), encoding="utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(reply)))
        self.end_headers()
        self.wfile.write(reply)


if __name__ == "__main__":
    Handler.tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    Handler.tls.load_cert_chain(sys.argv[2], sys.argv[3])
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
