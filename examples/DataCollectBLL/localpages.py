# Local pages for the versioncheck job: GET <any>/detail -> a product page with a .download link,
# POST /GetHtml -> the rendering service's reply for a share link. Usage: python3 localpages.py [port]
import http.server, json, sys

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8765

class H(http.server.BaseHTTPRequestHandler):
    def reply(self, body):
        self.send_response(200); self.end_headers(); self.wfile.write(body.encode())
    def do_GET(self):
        self.reply(f"<html><a class='download' href='http://127.0.0.1:{PORT}/FooSetup_2.1.0.exe'>download</a></html>")
    def do_POST(self):
        self.rfile.read(int(self.headers.get('Content-Length', 0)))
        self.reply(json.dumps({"GetHtmlResult": json.dumps({"sSoftFileName": "FooSetup_2.0.9.exe"})}))

http.server.HTTPServer(("127.0.0.1", PORT), H).serve_forever()
