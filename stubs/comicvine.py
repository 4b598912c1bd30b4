#!/usr/bin/env python3
"""Stand-in for Comic Vine: its web API (story_arcs, story_arc, issue) and an arc's issue pages,
answered from comicvine.json beside this file. Usage: comicvine.py PORT (binds 127.0.0.1)."""
import html
import json
import os
import re
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "comicvine.json")) as data_file:
    DATA = json.load(data_file)
ISSUES_PER_PAGE = 4
NAVIGATION_LINKS = 80
BLANK_GIF = bytes.fromhex("47494638396101000100800000c0c0c00000002c00000000010001000002024401003b")


def find_arc(arc_id):
    return next((arc for arc in DATA["arcs"] if arc["id"] == arc_id), None)


def site_url(arc, root):
    return "%s%s/4045-%d/" % (root, re.sub(r"[^a-z0-9]+", "-", arc["name"].lower()).strip("-"), arc["id"])


def volume(issue):
    return {"id": issue["volume"], "name": DATA["volumes"][str(issue["volume"])]}


def arc_summary(arc, root):
    return {"id": arc["id"], "name": arc["name"], "description": arc["description"],
            "date_added": arc["date_added"], "count_of_issues": len(arc["issues"]),
            "publisher": {"id": arc["publisher"], "name": DATA["publishers"][str(arc["publisher"])]},
            "image": {"medium_url": "%simage/4045-%d.gif" % (root, arc["id"])}}


def arc_detail(arc, root):
    # The API lists an arc's issues in another order than the reading order of its pages.
    issues = [{"id": i, "name": DATA["issues"][str(i)]["name"]} for i in reversed(arc["issues"])]
    return {"id": arc["id"], "name": arc["name"], "description": arc["description"],
            "issues": issues, "site_detail_url": site_url(arc, root)}


def issue_detail(issue_id):
    issue = DATA["issues"][issue_id]
    return {"id": int(issue_id), "issue_number": issue["issue_number"], "name": issue["name"],
            "cover_date": issue["cover_date"], "volume": volume(issue)}


def issues_page(arc, number, root):
    """Laid out as the arc's issue pages are: site navigation, the page's issues in reading
    order, the page numbers when there is more than one page, then a link with no text."""
    links = ['<a href="%s">Navigation %d</a>' % (root, n) for n in range(NAVIGATION_LINKS)]
    for issue_id in arc["issues"][(number - 1) * ISSUES_PER_PAGE:number * ISSUES_PER_PAGE]:
        issue = DATA["issues"][str(issue_id)]
        title = "%s #%s" % (volume(issue)["name"], issue["issue_number"])
        links.append('<a href="%s4000-%d/"><span>%s</span></a>' % (root, issue_id, html.escape(title)))
    pages = -(-len(arc["issues"]) // ISSUES_PER_PAGE)
    if pages > 1:
        links += ['<a href="%sissues/?page=%d">%d</a>' % (site_url(arc, root), n, n) for n in range(1, pages + 1)]
    links.append('<a href="#top"></a>')
    return "<html><body>\n%s\n</body></html>\n" % "\n".join(links)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        query = {key: values[0] for key, values in parse_qs(url.query).items()}
        root = "http://%s/" % self.headers["Host"]
        api = re.fullmatch(r"/api/(?:(story_arcs)|story_arc/4045-(\d+)|issue/4000-(\d+))/", url.path)
        page = re.fullmatch(r"/[a-z0-9-]+/4045-(\d+)/issues/?", url.path)
        arc = find_arc(int(page.group(1))) if page else None
        if api:
            self.answer_api(api, query, root)
        elif arc:
            self.send(200, "text/html", issues_page(arc, int(query.get("page", 1)), root).encode())
        elif re.fullmatch(r"/image/4045-\d+\.gif", url.path):
            self.send(200, "image/gif", BLANK_GIF)
        else:
            self.send(404, "text/plain", b"Not found")

    def answer_api(self, api, query, root):
        if not query.get("api_key"):
            return self.send_json(100, "Invalid API Key", [])
        if api.group(1):
            text = query.get("filter", "").partition("name:")[2].lower()
            return self.send_json(1, "OK", [arc_summary(arc, root) for arc in DATA["arcs"] if text in arc["name"].lower()])
        arc = find_arc(int(api.group(2))) if api.group(2) else None
        if arc:
            return self.send_json(1, "OK", arc_detail(arc, root))
        if api.group(3) in DATA["issues"]:
            return self.send_json(1, "OK", issue_detail(api.group(3)))
        self.send_json(101, "Object Not Found", [])

    def send_json(self, status_code, error, results):
        body = {"error": error, "status_code": status_code, "results": results}
        self.send(200, "application/json", json.dumps(body).encode())

    def send(self, status, content_type, body):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
