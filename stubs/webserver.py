#!/usr/bin/env python3
"""Stand-in for the vendor's web server (not to be had here), on 127.0.0.1.

PrileRex reaches it as its HTTP proxy (http_proxy=http://127.0.0.1:PORT; Mono's WebClient
honours it), so the host names in the code stay as they are. A request for http://HOST/PATH is
answered with the file web/HOST/PATH beside this script (web/HOST/index.html for "/"), and with
404 when there is none. Usage: webserver.py [PORT], 8099 by default. Started with a pipe as its
standard input (as the tests start it), it stops when that pipe closes.
"""
import os
import stat
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

ROOT = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'web')


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = url.hostname or self.headers.get('Host', '').split(':')[0]
        path = url.path if url.path not in ('', '/') else '/index.html'
        file = os.path.normpath(os.path.join(ROOT, host, path.lstrip('/')))
        if not file.startswith(ROOT + os.sep) or not os.path.isfile(file):
            self.send_error(404)
            return
        with open(file, 'rb') as f:
            body = f.read()
        self.send_response(200)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8099
    server = ThreadingHTTPServer(('127.0.0.1', port), Handler)
    print('listening on 127.0.0.1:%d' % port, flush=True)
    if stat.S_ISFIFO(os.fstat(0).st_mode):
        threading.Thread(target=lambda: (sys.stdin.read(), os._exit(0)), daemon=True).start()
    server.serve_forever()
