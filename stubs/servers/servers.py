#!/usr/bin/env python3
"""Stand-in for the vendor's update and licence servers, which Settings reaches at
InternalConfig.testUrlAddress when testURL is set (settings.exe.config); run on 127.0.0.1.

  HEAD /             200: the base is reachable (SiteConnectivity)
  POST /winvcupdate/  the update server: 201 Created with {"versionCode":"N"}, N the newest version
                      code it serves, from servers.json beside this file
  POST /wingbsettings/ the licence server: always refuses, 201 Created with {"protectionStatus":"N/A"}
  anything else      404

Every request is logged, with the JSON it posted, as one line of the log file.
Usage: servers.py PORT LOGFILE
"""
import http.server
import json
import os
import sys
import time

HERE = os.path.dirname(os.path.abspath(__file__))


class Handler(http.server.BaseHTTPRequestHandler):
    def log(self, body=""):
        with open(self.server.log_path, "a", encoding="utf-8") as log:
            log.write("%s %s %s %s\n" % (time.strftime("%Y-%m-%d %H:%M:%S"), self.command, self.path, body))

    def reply(self, status, body=None):
        data = json.dumps(body, separators=(",", ":")).encode() if body is not None else b""
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(data)

    def do_HEAD(self):
        self.log()
        self.reply(200 if self.path == "/" else 404)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8", "replace")
        self.log(body)
        if self.path == "/winvcupdate/":
            with open(os.path.join(HERE, "servers.json"), encoding="utf-8") as settings:
                self.reply(201, {"versionCode": str(json.load(settings)["versionCode"])})
        elif self.path == "/wingbsettings/":
            self.reply(201, {"protectionStatus": "N/A"})
        else:
            self.reply(404)

    def do_GET(self):
        self.log()
        self.reply(404)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    server = http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    server.log_path = sys.argv[2]
    server.serve_forever()
