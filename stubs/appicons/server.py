#!/usr/bin/env python3
"""Replacement for the developer's app-icon server (http://appicons.example/AppIcon/), which the
title scene's ServerIconGet reads: number.txt, AppIcon<N>.png, AppIcon<N>AndroidURL.txt and
AppIcon<N>iOSURL.txt. The icons are blank placeholders and the links example addresses.

It serves this folder on 127.0.0.1 at the given port and answers proxy-style requests
(GET http://appicons.example/AppIcon/number.txt), so the game's URLs stay as they are and the
setting http_proxy=http://127.0.0.1:PORT points them here.

    python3 server.py PORT                 serve until stopped
    python3 server.py PORT -- COMMAND ...  serve while COMMAND runs with http_proxy set, then stop
"""
import http.server, os, subprocess, sys, threading, urllib.parse

FOLDER = os.path.dirname(os.path.abspath(__file__))


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        name = os.path.basename(urllib.parse.urlsplit(self.path).path)
        path = os.path.join(FOLDER, name)
        if not name or name.endswith(".py") or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            body = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "image/png" if name.endswith(".png") else "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass


def main():
    port = int(sys.argv[1])
    server = http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler)
    if "--" not in sys.argv:
        server.serve_forever()
        return 0
    threading.Thread(target=server.serve_forever, daemon=True).start()
    command = sys.argv[sys.argv.index("--") + 1:]
    env = dict(os.environ, http_proxy=f"http://127.0.0.1:{port}")
    return subprocess.call(command, env=env)


if __name__ == "__main__":
    sys.exit(main())
