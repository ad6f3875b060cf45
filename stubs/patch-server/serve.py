# Stand-in for the game's patch server, for trying and testing the update on this machine.
# Serves info.txt ("latest", a tab, N) and N.zip over HTTP on 127.0.0.1, both made at start
# from the highest numbered folder N beside this file; the zip holds the folder N itself.
# Usage: python3 serve.py [port]   (port 0 picks a free one; the first line printed is the URL)
import functools, http.server, os, sys, tempfile, zipfile

here = os.path.dirname(os.path.abspath(__file__))
latest = max(int(name) for name in os.listdir(here) if name.isdigit())
root = tempfile.mkdtemp()
with zipfile.ZipFile(os.path.join(root, '%d.zip' % latest), 'w') as zf:
    for folder, _, files in os.walk(os.path.join(here, str(latest))):
        for name in files:
            path = os.path.join(folder, name)
            zf.write(path, os.path.relpath(path, here))
with open(os.path.join(root, 'info.txt'), 'w') as f:
    f.write('latest\t%d\n' % latest)

handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=root)
server = http.server.ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 8000), handler)
print('http://127.0.0.1:%d/' % server.server_port, flush=True)
server.serve_forever()
