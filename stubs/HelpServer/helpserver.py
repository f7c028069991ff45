#!/usr/bin/env python3
"""Stand-in for the maker's help-desk, registration and update web services (help centre, Alviro.HilfeCenter).

A small local server on 127.0.0.1 that answers what the help centre's clients send:
  POST /service.php?class=questionservice   GetPreviousQuestions, GetHelpDialogue, AskQuestion, AddReplica
  POST /service.php?class=regservice        RegistrateNew, Restore (a plain sign-in stand-in: the ID is
                                            "mailed" into <data>/mail/<email>.txt and printed)
  POST /service.php?class=updateservice     GetLastVersionForModule (releases are the files placed in
                                            <data>/updates/, named <ModuleID>_<Version>.txt, holding the description)
  POST /upload.php?id=&tid=&fname=          the ticket's log/backup upload (multipart field "bf"), kept in <data>/uploads/<tid>/
Tickets and users are stored in <data>/tickets.json and <data>/users.json.
SOAP as Mono's WCF client sends it (RPC, parts as elements in order) and reads it (return element in the
service namespace, array items named after their type). Arguments are taken by position, as the callers pass
them: the contracts' parameter names do not match the values the callers put in them.

Usage: python3 helpserver.py [--port N] [--config helpcenterconfig.xml] [--data DIR]
The port comes from --port, else from the HelpCenterServer address in the program's helpcenterconfig.xml.
"""
import argparse, json, os, random, re, sys, threading, time
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs
from xml.sax.saxutils import escape

NS = "http://schema.example.com"
HERE = os.path.dirname(os.path.abspath(__file__))
ROOT = os.path.normpath(os.path.join(HERE, "..", ".."))
lock = threading.Lock()
data_dir = None


def load(name, default):
    path = os.path.join(data_dir, name)
    if not os.path.exists(path):
        return default
    with open(path, encoding="utf-8") as f:
        return json.load(f)


def save(name, value):
    path = os.path.join(data_dir, name)
    with open(path + ".tmp", "w", encoding="utf-8") as f:
        json.dump(value, f, ensure_ascii=False, indent=1)
    os.replace(path + ".tmp", path)


def wrapped(text):
    """The real server sent htmlentities() of a CDATA-wrapped value; the client cuts 12 + 2 characters and
    decodes the entities it knows (TextCleaner)."""
    for ch, ent in (("&", "&amp;"), ("<", "&lt;"), (">", "&gt;"), ("ä", "&auml;"), ("Ä", "&Auml;"),
                    ("ö", "&ouml;"), ("Ö", "&Ouml;"), ("ü", "&uuml;"), ("Ü", "&Uuml;")):
        text = text.replace(ch, ent)
    return "&lt;![CDATA[" + text + "]]"


def el(name, value):
    return "<%s>%s</%s>" % (name, escape(str(value)), name)


def user_of(users, user_id):
    return next((u for u in users if user_id and u["id"] == user_id), None)


# questionservice ------------------------------------------------------------------------------------

def GetPreviousQuestions(user_id):
    tickets = [t for t in load("tickets.json", []) if t["user"] == user_id]
    return "".join("<question>%s%s%s%s</question>" % (el("id", t["id"]), el("subject", wrapped(t["subject"])),
                   el("date", t["date"]), el("status", t["status"])) for t in tickets)


def GetHelpDialogue(question_id, user_id):
    ticket = next((t for t in load("tickets.json", []) if str(t["id"]) == question_id and t["user"] == user_id), None)
    if ticket is None:
        raise KeyError("Unbekanntes Ticket %s" % question_id)  # a fault: the client reports Failed
    return "<chat>%s</chat>" % "".join("<ChatReplica>%s%s%s%s</ChatReplica>" % (
        el("author", r["author"]), el("body", wrapped(r["body"])), el("subject", wrapped(ticket["subject"])),
        el("date", r["date"])) for r in ticket["chat"])


def AskQuestion(user_id, subject, body, module_id, version):
    with lock:
        if user_of(load("users.json", []), user_id) is None or not subject.strip():
            return -1
        tickets = load("tickets.json", [])
        ticket_id = max([t["id"] for t in tickets] + [0]) + 1
        now = str(int(time.time()))
        tickets.append({"id": ticket_id, "user": user_id, "subject": subject, "module": module_id,
                        "version": version, "date": now, "status": 0,
                        "chat": [{"author": -1, "body": body, "date": now}]})
        save("tickets.json", tickets)
    return ticket_id


def AddReplica(body, user_id, ticket_id):
    with lock:
        tickets = load("tickets.json", [])
        ticket = next((t for t in tickets if str(t["id"]) == ticket_id and t["user"] == user_id), None)
        if ticket is None or not body.strip():
            return 0
        ticket["chat"].append({"author": -1, "body": body, "date": str(int(time.time()))})
        ticket["status"] = 0
        save("tickets.json", tickets)
    return 1


# regservice -----------------------------------------------------------------------------------------

def send_mail(user, text):
    os.makedirs(os.path.join(data_dir, "mail"), exist_ok=True)
    with open(os.path.join(data_dir, "mail", user["email"] + ".txt"), "w", encoding="utf-8") as f:
        f.write("Guten Tag %s %s\n\nIhre Hilfe-Center-ID: %s\n" % (user["first"], user["last"], user["id"]))
    print("Mail an %s: %s (ID %s)" % (user["email"], text, user["id"]), flush=True)


def RegistrateNew(first, last, email):
    with lock:
        users = load("users.json", [])
        if "@" not in email:
            return "2"
        if any(u["email"].lower() == email.lower() for u in users):
            return "0"
        user = {"id": "%06d" % random.randint(100000, 999999), "email": email, "first": first, "last": last}
        while user_of(users, user["id"]):
            user["id"] = "%06d" % random.randint(100000, 999999)
        users.append(user)
        save("users.json", users)
    send_mail(user, "Registrierung")
    return "3"


def Restore(email):
    user = next((u for u in load("users.json", []) if u["email"].lower() == email.lower()), None)
    if user is None:
        return "1"
    send_mail(user, "Wiederherstellung")
    return "3"


# updateservice --------------------------------------------------------------------------------------

def version_key(version):
    return [int(p) if p.isdigit() else 0 for p in version.split(".")]


def GetLastVersionForModule(modules):
    folder = os.path.join(data_dir, "updates")
    releases = {}
    for name in sorted(os.listdir(folder)) if os.path.isdir(folder) else []:
        m = re.match(r"(.+?)_(.+)\.txt$", name)
        if m and m.group(1) in modules:
            if m.group(1) not in releases or version_key(m.group(2)) > version_key(releases[m.group(1)][1]):
                releases[m.group(1)] = (name, m.group(2))
    out = ""
    for module, (name, version) in releases.items():
        path = os.path.join(folder, name)
        with open(path, encoding="utf-8") as f:
            description = f.read().strip()
        out += "<release>%s%s%s%s</release>" % (el("Date", int(os.path.getmtime(path))), el("Description", description),
                                                el("ModuleID", module), el("Version", version))
    return out


OPERATIONS = {
    ("questionservice", "GetPreviousQuestions"): (GetPreviousQuestions, True),
    ("questionservice", "GetHelpDialogue"): (GetHelpDialogue, True),
    ("questionservice", "AskQuestion"): (AskQuestion, False),
    ("questionservice", "AddReplica"): (AddReplica, False),
    ("regservice", "RegistrateNew"): (RegistrateNew, False),
    ("regservice", "Restore"): (Restore, False),
    ("updateservice", "GetLastVersionForModule"): (GetLastVersionForModule, True),
}


def envelope(inner):
    return ('<?xml version="1.0" encoding="utf-8"?><s:Envelope xmlns:s="http://schemas.xmlsoap.org/soap/envelope/">'
            '<s:Body>%s</s:Body></s:Envelope>' % inner)


def soap_call(service, body):
    call = next(iter(ET.fromstring(body).find("{http://schemas.xmlsoap.org/soap/envelope/}Body")))
    op = call.tag.split("}")[-1]
    if (service, op) not in OPERATIONS:
        raise KeyError("unknown operation %s.%s" % (service, op))
    func, is_xml = OPERATIONS[(service, op)]
    args = [[i.text or "" for i in part] if len(part) else (part.text or "") for part in call]
    result = func(*args)
    ret = "<%sReturn>%s</%sReturn>" % (op, result if is_xml else escape(str(result)), op)
    return envelope('<%sResponse xmlns="%s">%s</%sResponse>' % (op, NS, ret, op))


def save_upload(query, content_type, body):
    ticket_id, user_id = query.get("tid", [""])[0], query.get("id", [""])[0]
    if not any(str(t["id"]) == ticket_id and t["user"] == user_id for t in load("tickets.json", [])):
        return "Unbekanntes Ticket"
    boundary = re.search(r"boundary=(.+)", content_type).group(1).encode()
    for part in body.split(b"--" + boundary):
        head, _, content = part.partition(b"\r\n\r\n")
        m = re.search(rb'name="bf"; filename="([^"]+)"', head)
        if m:
            folder = os.path.join(data_dir, "uploads", ticket_id)
            os.makedirs(folder, exist_ok=True)
            with open(os.path.join(folder, os.path.basename(m.group(1).decode())), "wb") as f:
                f.write(content[:-2] if content.endswith(b"\r\n") else content)
            return "Success"
    return "Keine Datei"


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def reply(self, code, text, ctype):
        data = text.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        url = urlparse(self.path)
        query = parse_qs(url.query)
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            if url.path == "/service.php":
                self.reply(200, soap_call(query.get("class", [""])[0], body), "text/xml; charset=utf-8")
            elif url.path == "/upload.php":
                self.reply(200, save_upload(query, self.headers.get("Content-Type", ""), body), "text/plain")
            else:
                self.reply(404, "Not found", "text/plain")
        except Exception as exc:
            fault = "<s:Fault><faultcode>s:Server</faultcode><faultstring>%s</faultstring></s:Fault>" % escape(str(exc))
            self.reply(500, envelope(fault), "text/xml; charset=utf-8")


def port_from_config(path):
    server = ET.parse(path).getroot().findtext("HelpCenterServer") or ""
    port = urlparse(server).port
    if port is None:
        sys.exit("%s: HelpCenterServer has no port (%s)" % (path, server))
    return port


def main():
    global data_dir
    parser = argparse.ArgumentParser(description="Local stand-in of the help-desk server")
    parser.add_argument("--port", type=int)
    parser.add_argument("--config", default=os.path.join(ROOT, "bin", "Debug", "data", "app", "helpcenterconfig.xml"))
    parser.add_argument("--data", default=os.path.join(ROOT, "bin", "HelpServer"))
    args = parser.parse_args()
    data_dir = args.data
    os.makedirs(data_dir, exist_ok=True)
    port = args.port or port_from_config(args.config)
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    print("Hilfe-Center-Server auf http://127.0.0.1:%d, Daten in %s" % (port, data_dir), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
