#!/usr/bin/env python3
"""Stand-in for the two film-information services the program calls (IMDB by title or id, the
TMDB movie search) and for the posters they hand out. The real services can't be reached here.

It takes proxy requests (the absolute URL in the request line), so the program reaches it with
http_proxy=http://127.0.0.1:PORT and no code change. It looks films up in films.json beside it:
  /?r=XML&...&t=TITLE&y=YEAR  IMDB by title (whole title, any case; year "0" means any year)
  /?r=XML&...&i=ID            IMDB by id
  /2.1/Movie.search/LANG/xml/KEY/NAME  TMDB search: every word of NAME is a word of the title
  /poster/ID.png              a generated blank poster
Nothing matched gives the services' "not found" XML. Usage: filmserver.py [PORT] (default 8765).
"""
import json, os, struct, sys, zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs, unquote
from xml.sax.saxutils import escape, quoteattr

FILMS = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "films.json")))
IMDB_FIELDS = ["imdbID", "title", "year", "rated", "released", "runtime", "genre", "director",
               "writer", "actors", "plot", "imdbRating", "imdbVotes"]


def words(text):
    return text.lower().split()


def imdb_answer(film, host):
    if film is None:
        return '<root response="False"><error>Movie not found!</error></root>'
    values = dict(film, imdbRating=film["rating"], imdbVotes=film["votes"])
    attrs = " ".join("%s=%s" % (f, quoteattr(values[f])) for f in IMDB_FIELDS)
    poster = quoteattr("http://%s/poster/%s.png" % (host, film["imdbID"]))
    return '<root response="True"><movie %s poster=%s/></root>' % (attrs, poster)


def tmdb_answer(films):
    items = "".join(
        "<movie><id>%d</id><name>%s</name><alternative_name>%s</alternative_name>"
        "<imdb_id>%s</imdb_id><language>%s</language><rating>%s</rating><budget>%s</budget>"
        "<revenue>%s</revenue><trailer>%s</trailer></movie>"
        % (f["tmdbID"], escape(f["title"]), escape(f["alternative_name"]), f["imdbID"],
           f["language"], f["rating"], f["budget"], f["revenue"], escape(f["trailer"]))
        for f in films)
    return "<OpenSearchDescription><movies>%s</movies></OpenSearchDescription>" % items


def blank_png(width=100, height=150):
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    rows = b"".join(b"\0" + b"\xff\xff\xff" * width for _ in range(height))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(rows)) + chunk(b"IEND", b""))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = url.netloc or self.headers.get("Host", "localhost")
        query = parse_qs(url.query)
        if url.path.startswith("/poster/"):
            film_id = url.path[len("/poster/"):].rsplit(".", 1)[0]
            if any(f["imdbID"] == film_id for f in FILMS):
                return self.answer(blank_png(), "image/png")
            return self.answer(b"", "text/plain", 404)
        if "/movie.search/" in url.path.lower():
            name = words(unquote(url.path.rstrip("/").rsplit("/", 1)[-1]))
            found = [f for f in FILMS if name and all(w in words(f["title"]) for w in name)]
            return self.answer(tmdb_answer(found).encode(), "text/xml")
        if "i" in query:
            found = [f for f in FILMS if f["imdbID"] == query["i"][0]]
        else:
            title = query.get("t", [""])[0].strip().lower()
            year = query.get("y", ["0"])[0]
            found = [f for f in FILMS if f["title"].lower() == title and year in ("0", "", f["year"])]
        self.answer(imdb_answer(found[0] if found else None, host).encode(), "text/xml")

    def answer(self, body, kind, status=200):
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
