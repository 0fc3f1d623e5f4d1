#!/usr/bin/env python3
# Stands in for Picture2avi's update server (the update files and the advert picture that
# frmTClip_Load and btnUpdate_Click download): serves the files of a folder by the path of the
# address asked, whether the code's host name points here (hosts entry) or this server is given to
# the program as its HTTP proxy (http_proxy=http://127.0.0.1:PORT).
# Usage: update_server.py PORT [FOLDER]   (FOLDER defaults to www/ beside this file)
import functools, http.server, os, sys, urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path)


folder = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "www")
http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), functools.partial(Handler, directory=folder)).serve_forever()
