#!/usr/bin/env python3
"""Stand-in for the site www.tinami.com and its image host img.tinami.com, which can't be reached
here. It is not the site: it serves a catalogue of works read from a JSON file, in pages shaped
for the patterns that main_loop_class, down_class and shou_down_class look for.

It is reached as an HTTP proxy (http_proxy=http://127.0.0.1:PORT), so requests arrive with
absolute URLs and the host names in the program stay as they are. Each request is printed to
standard output: method, URL and the cookies it carried. With --trust DIR it also serves
https://www.tinami.com through CONNECT, with a certificate of its own that it makes once with openssl
in DIR and puts in DIR/.mono/new-certs/Trust, where Mono looks for trusted roots when the program
runs with XDG_CONFIG_HOME=DIR.

    python3 stubs/site_server.py PORT [--works stubs/works.json] [--user NAME --password PASS] [--trust DIR]

A work in the catalogue: {"id", "title", "creator", "creator_id", "date": "YYYY-MM-DD HH:MM:SS",
and optionally "description", "type" (the number type[] sends, 1 by default), "tags", "pages"
(comic pages, 0 for an illustration), "original" (has original-size images), "age"
(age-restricted), "ext" (the main image's extension, jpg by default)}.
"""
import argparse, hashlib, html, json, os, re, shutil, ssl, struct, subprocess, zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

SITE = "http://www.tinami.com/"
IMG = "http://img.tinami.com/"
SECRET = os.urandom(8).hex()


def load_works(path):
    with open(path, encoding="utf-8") as f:
        works = json.load(f)
    for w in works:
        for key, value in (("description", ""), ("type", 1), ("tags", []), ("pages", 0),
                           ("original", False), ("age", False), ("ext", "jpg")):
            w.setdefault(key, value)
    works.sort(key=lambda w: (w["date"], w["id"]), reverse=True)  # newest first
    return works


def tls_context(folder):
    cert, key = os.path.join(folder, "site.pem"), os.path.join(folder, "site.key")
    trust = os.path.join(folder, ".mono", "new-certs", "Trust")
    if not os.path.exists(cert):
        os.makedirs(trust, exist_ok=True)
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650",
                        "-subj", "/CN=www.tinami.com", "-addext", "subjectAltName=DNS:www.tinami.com",
                        "-keyout", key, "-out", cert], check=True, capture_output=True)
        name = subprocess.run(["openssl", "x509", "-hash", "-noout", "-in", cert],
                              check=True, capture_output=True, text=True).stdout.strip()
        shutil.copy(cert, os.path.join(trust, name + ".0"))
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)
    return context


def token(work_id):
    return hashlib.sha1((SECRET + str(work_id)).encode()).hexdigest()[:20]


def image_url(kind, work, name):
    return "%s%s/%d/%d_%s" % (IMG, kind, work["id"], work["id"], name)


# ---- images: real files of the type their extension names, drawn from the URL's hash ----

def jpeg(seed):
    """A 32x8 grey baseline JPEG: four flat 8x8 blocks, quantiser 1, so each block is its DC."""
    bits = ""
    previous = 0
    for grey in seed[:4]:
        dc = 8 * (grey - 128)
        diff, previous = dc - previous, dc
        size = abs(diff).bit_length()
        bits += format(size, "04b")  # DC table below: category n has the 4-bit code n
        if size:
            bits += format(diff if diff > 0 else diff + (1 << size) - 1, "0%db" % size)
        bits += "0"  # end of block: the AC table's only code
    bits += "1" * (-len(bits) % 8)
    data = bytes(int(bits[i:i + 8], 2) for i in range(0, len(bits), 8)).replace(b"\xff", b"\xff\x00")

    def segment(marker, body):
        return bytes([0xFF, marker]) + struct.pack(">H", len(body) + 2) + body
    return (b"\xff\xd8" + segment(0xE0, b"JFIF\0\x01\x01\0\0\x01\0\x01\0\0")
            + segment(0xDB, b"\0" + b"\x01" * 64)
            + segment(0xC0, struct.pack(">BHHB", 8, 8, 32, 1) + b"\x01\x11\x00")
            + segment(0xC4, b"\x00" + bytes([0, 0, 0, 12] + [0] * 12) + bytes(range(12))
                      + b"\x10" + bytes([1] + [0] * 15) + b"\x00")
            + segment(0xDA, b"\x01\x01\x00\x00\x3f\x00") + data + b"\xff\xd9")


def png(seed):
    def chunk(kind, body):
        return struct.pack(">I", len(body)) + kind + body + struct.pack(">I", zlib.crc32(kind + body))
    rows = b"".join(b"\0" + seed[:3] * 8 for _ in range(8))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", 8, 8, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(rows)) + chunk(b"IEND", b""))


def gif(seed):
    return (b"GIF89a" + struct.pack("<HHBBB", 1, 1, 0x80, 0, 0) + seed[:3] + b"\0\0\0"
            + b"\x2c" + struct.pack("<HHHHB", 0, 0, 1, 1, 0) + b"\x02\x02\x44\x01\x00\x3b")


IMAGES = {".jpg": (jpeg, "image/jpeg"), ".jpeg": (jpeg, "image/jpeg"),
          ".png": (png, "image/png"), ".gif": (gif, "image/gif")}


# ---- pages ----

def search_page(works, query):
    prof_id = query.get("prof_id", [""])[0]
    if prof_id:
        found = [w for w in works if str(w["creator_id"]) == prof_id]
    else:
        words = query.get("keyword", [""])[0].split()
        test = any if query.get("search", [""])[0] == "or" else all
        found = [w for w in works
                 if test(any(word in text for text in [w["title"]] + w["tags"]) for word in words)]
    types = query.get("type[]")
    if types:
        found = [w for w in found if str(w["type"]) in types]
    offset = int(query.get("offset", ["0"])[0] or 0)
    lines = ['<html><head><title>TINAMI - 検索結果</title></head><body><ul>']
    for w in found[offset:offset + 20]:
        lines.append('<li><a href="/view/%d">%s</a></li>' % (w["id"], html.escape(w["title"])))
    lines.append("</ul>")
    if offset + 20 < len(found):
        lines.append('<a href="/search/list?offset=%d" id="next-page">次へ</a>' % (offset + 20))
    return "\n".join(lines + ["</body></html>"])


def view_page(work):
    e = html.escape
    lines = ['<html><head><title>TINAMI - %s</title>' % e(work["title"]),
             '<meta property="og:description" content="%s" />' % e(work["description"]),
             "</head><body>",
             '<a href="/search/list?prof_id=%d">%sさんの投稿作品一覧</a>' % (work["creator_id"], e(work["creator"])),
             '<img src="%susericon/%d.jpg" class="prof_img" />' % (IMG, work["creator_id"]),
             '<p class="date">%s</p>' % work["date"]]
    if work["pages"]:
        lines.append('<img src="/img2/view/page/next.gif" alt="" />')
        for n in range(1, work["pages"] + 1):
            lines.append('<img src="%s" width="600" />' % image_url("comic", work, "p%d.jpg" % n))
    else:
        lines.append('<img src="%s" class="main_img" />' % image_url("illust", work, "main." + work["ext"]))
    if work["original"]:
        lines.append('<form action="/view/%d" method="post" id="open_original_content">'
                     '<input type="hidden" name="ethna_csrf" value="%s" />'
                     '<input type="submit" value="原寸" /></form>' % (work["id"], token(work["id"])))
    return "\n".join(lines + ["</body></html>"])


class Handler(BaseHTTPRequestHandler):
    tunnel = ""  # "https://www.tinami.com" inside a CONNECT tunnel, whose request paths are relative

    def cookies(self):
        pairs = (p.split("=", 1) for p in self.headers.get("Cookie", "").split(";") if "=" in p)
        return {k.strip(): v.strip() for k, v in pairs}

    def reply(self, status, body, content_type="text/html; charset=utf-8", headers=()):
        if isinstance(body, str):
            body = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        for name, value in headers:
            self.send_header(name, value)
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass

    def log(self):
        print("%s %s%s cookie=%s" % (self.command, self.tunnel, self.path, self.headers.get("Cookie", "")), flush=True)

    def work(self, path):
        match = re.fullmatch(r"/view/([0-9]+)", path)
        return match and next((w for w in self.server.works if w["id"] == int(match.group(1))), None)

    def do_GET(self):
        self.log()
        url = urlsplit(self.path)
        if url.netloc == "img.tinami.com":
            maker = IMAGES.get(os.path.splitext(url.path)[1].lower())
            if not self.headers.get("Referer", "").startswith(SITE):
                return self.reply(403, "Forbidden")
            if not maker:
                return self.reply(404, "Not Found")
            return self.reply(200, maker[0](hashlib.sha1(self.path.encode()).digest()), maker[1])
        if url.path == "/search/list":
            return self.reply(200, search_page(self.server.works, parse_qs(url.query, keep_blank_values=True)))
        work = self.work(url.path)
        if not work:
            return self.reply(404, "Not Found")
        if work["age"] and self.cookies().get("PermitAgeLevel") != "5":
            return self.reply(200, "<html><head><title>TINAMI - 年齢確認</title></head>"
                                   "<body><p>この作品は年齢制限があります。</p></body></html>")
        return self.reply(200, view_page(work))

    def do_POST(self):
        self.log()
        url = urlsplit(self.path)
        length = int(self.headers.get("Content-Length", 0))
        form = parse_qs(self.rfile.read(length).decode("ascii"), keep_blank_values=True)
        field = lambda name: form.get(name, [""])[0]
        if url.path == "/" and field("action_login"):
            if (field("username"), field("password")) == (self.server.user, self.server.password):
                session = hashlib.sha1((SECRET + field("username")).encode()).hexdigest()
                return self.reply(200, "<html><body>ログインしました。</body></html>",
                                  headers=[("Set-Cookie", "session=%s; path=/" % session)])
            return self.reply(200, "<html><body>ログインに失敗しました。</body></html>")
        work = self.work(url.path)
        if work and field("action_view_original"):
            body = "<html><body>"
            if work["original"] and field("ethna_csrf") == token(work["id"]):  # a comic: one a page
                names = ["p%d_original.jpg" % n for n in range(1, work["pages"] + 1)] or ["original." + work["ext"]]
                body += "".join('<img src="%s" />' % image_url("original", work, name) for name in names)
            return self.reply(200, body + "</body></html>")
        return self.reply(404, "Not Found")

    def do_CONNECT(self):
        self.log()
        if not self.server.tls or self.path != "www.tinami.com:443":
            return self.reply(405, "CONNECT is not served by the stand-in")
        self.send_response(200)
        self.end_headers()
        self.tunnel = "https://www.tinami.com"
        self.connection = self.server.tls.wrap_socket(self.connection, server_side=True)
        self.rfile, self.wfile = self.connection.makefile("rb"), self.connection.makefile("wb")
        self.close_connection = False  # handle() goes on with the tunnel's requests


def main():
    parser = argparse.ArgumentParser(description="stand-in for www.tinami.com")
    parser.add_argument("port", type=int)
    parser.add_argument("--works", default=os.path.join(os.path.dirname(__file__), "works.json"))
    parser.add_argument("--user", default="tinami")
    parser.add_argument("--password", default="tinami")
    parser.add_argument("--trust")
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.works = load_works(args.works)
    server.user, server.password = args.user, args.password
    server.tls = args.trust and tls_context(args.trust)
    print("listening on 127.0.0.1:%d" % args.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
