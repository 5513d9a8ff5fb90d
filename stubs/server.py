#!/usr/bin/env python3
"""Stand-in for the USGS earthquake feed, the tsunami warning centres' feeds and the vendor's
update server, which can't be reached here.

An HTTP server on 127.0.0.1 that the program reaches as its proxy
(http_proxy=http://127.0.0.1:PORT), so that its settings keep their URLs.
The feeds are rendered from catalogue files, read at each request, with the
times counted back from the moment of the request. The update check answers
an unregistered copy with the notice of a notice file and accepts no key.
"""
import argparse
import hashlib
import os
import time
from email.utils import formatdate
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit
from xml.sax.saxutils import escape

HERE = os.path.dirname(os.path.abspath(__file__))
QUAKE_FEEDS = ('/recenteqsww/catalogs/eqs7day-M2.5.xml', '/earthquakes/catalogs/eqs7day-M2.5.xml')
# The catalogue's reports go to the first feed; the others answer with no report.
TSUNAMI_FEEDS = ('/rss/tsunamirss.xml', '/ptwc/feeds/ptwc_rss_pacific.xml', '/ptwc/feeds/ptwc_rss_hawaii.xml',
                 '/ptwc/feeds/ptwc_rss_indian.xml', '/ptwc/feeds/ptwc_rss_caribe.xml')


def catalogue(path):
    """The lines of a catalogue, split at '|', newest first; '#' starts a comment line."""
    with open(path, encoding='utf-8') as f:
        rows = [[c.strip() for c in line.split('|')] for line in f if line.strip() and not line.startswith('#')]
    return sorted(rows, key=lambda r: float(r[0]))


def rss(items, now):
    return ('<?xml version="1.0" encoding="utf-8"?>\n'
            '<rss version="2.0" xmlns:geo="http://www.w3.org/2003/01/geo/wgs84_pos#"'
            ' xmlns:dc="http://purl.org/dc/elements/1.1/">\n<channel>\n'
            '<title>Stand-in feed</title>\n<pubDate>%s</pubDate>\n%s</channel>\n</rss>\n'
            % (formatdate(now, usegmt=True), ''.join(items)))


def quake_feed(path):
    now = time.time()
    items = []
    for minutes, mag, lat, lon, area in catalogue(path):
        subject = 'pasthour' if float(minutes) <= 60 else 'pastday' if float(minutes) <= 1440 else 'pastweek'
        ident = hashlib.md5(' '.join((mag, lat, lon, area)).encode()).hexdigest()[:8]
        items.append('<item>\n<title>M %.1f, %s</title>\n'
                     '<link>http://earthquake.usgs.gov/eqcenter/recenteqsww/Quakes/us%s.php</link>\n'
                     '<description>%s</description>\n<geo:lat>%s</geo:lat>\n<geo:long>%s</geo:long>\n'
                     '<dc:subject>%s</dc:subject>\n</item>\n'
                     % (float(mag), escape(area), ident, formatdate(now - float(minutes) * 60, usegmt=True),
                        lat, lon, subject))
    return rss(items, now)


def tsunami_feed(path):
    now = time.time()
    items = []
    for minutes, mag, lat, lon, title, text in catalogue(path):
        items.append('<item>\n<title>%s</title>\n<link>http://wcatwc.arh.noaa.gov/</link>\n'
                     '<description>%s</description>\n<pubDate>%s</pubDate>\n<geo:lat>%s</geo:lat>\n'
                     '<geo:long>%s</geo:long>\n<magnitude>%s</magnitude>\n</item>\n'
                     % (escape(title), escape(text), formatdate(now - float(minutes) * 60, usegmt=True),
                        lat, lon, mag))
    return rss(items, now)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        args = self.server.args
        try:
            if url.path in QUAKE_FEEDS:
                body = quake_feed(args.quakes)
            elif url.path == TSUNAMI_FEEDS[0]:
                body = tsunami_feed(args.tsunamis)
            elif url.path in TSUNAMI_FEEDS:
                body = rss([], time.time())
            elif url.path == '/cgi-bin/vrcheck' and '_u.chk&' in url.query:
                with open(args.notice, encoding='utf-8') as f:
                    body = 'ETCH|' + [l.strip() for l in f if l.strip() and not l.startswith('#')][0]
            elif url.path == '/cgi-bin/vrcheck' and '_r.chk&' in url.query:
                body = 'CALINTI'
            else:
                self.send_error(404)
                return
        except Exception as ex:  # a broken catalogue answers as a failing server
            self.send_error(500, str(ex))
            return
        data = body.encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', ('application/rss+xml' if body.startswith('<') else 'text/plain') + '; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('--port', type=int, default=8642)
    parser.add_argument('--quakes', default=os.path.join(HERE, 'quakes.txt'), help='catalogue of quakes')
    parser.add_argument('--tsunamis', default=os.path.join(HERE, 'tsunamis.txt'), help='catalogue of tsunami reports')
    parser.add_argument('--notice', default=os.path.join(HERE, 'notice.txt'), help='update notice')
    args = parser.parse_args()
    server = ThreadingHTTPServer(('127.0.0.1', args.port), Handler)
    server.args = args
    server.serve_forever()


if __name__ == '__main__':
    main()
