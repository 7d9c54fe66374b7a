#!/usr/bin/env python3
"""Stand-in for the delivery platform (www.deliveryhub.example), the shop host (www.shop.example),
the update host and the thumbnail host, none of which can be reached here.

One HTTP server on 127.0.0.1, used by the program as its HTTP proxy (http_proxy), so the URLs in
the code stay as they are. It keeps the platform's state in memory, seeded from platform.json, and
computes every answer from it. /_admin/... adds a new order or an urge/delivered event while it
runs, shows the state, or makes the platform unreachable (503) for some seconds (for tests and
tries).

    python3 stubs/platform_server.py [--port 8765] [--data stubs/platform.json]
"""
import argparse
import json
import re
import struct
import threading
import time
import zlib
from datetime import date, datetime, timedelta
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

LOCK = threading.Lock()
S = {}


def png(width=64, height=48, rgb=(230, 230, 230)):
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data) & 0xffffffff)
    raw = b"".join(b"\x00" + bytes(rgb) * width for _ in range(height))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(raw)) + chunk(b"IEND", b""))


def epoch(d):
    return str(int(time.mktime(d.timetuple())))


def load(path):
    data = json.load(open(path, encoding="utf-8"))
    today = date.today()
    for o in data["orders"]:
        day = today - timedelta(days=o.pop("days_ago", 0))
        o["date"] = day.isoformat()
        o.setdefault("dateline", day.isoformat() + " 11:30:00")
    for p in data["products"]:
        p["begin_time"] = epoch(today + timedelta(days=p.pop("begin_days", 0)))
        p["end_time"] = epoch(today + timedelta(days=p.pop("end_days", 30)))
        p.setdefault("image", "http://www.shop.example/images/%s.png" % p["id"])
    data["events"] = {"urge": 0, "confirmreach": 0}
    data["rider_calls"] = []
    data["next_oid"] = 200001
    S.clear()
    S.update(data)


def account(pid):
    return next((a for a in S["accounts"] if a["partner_id"] == pid), S["accounts"][0])


def order(oid):
    return next((o for o in S["orders"] if o["oid"] == str(oid)), None)


def detail(o):
    """An order as porderinfo answers it."""
    d = {k: v for k, v in o.items() if k not in ("status", "date")}
    d["sname"] = account(o.get("partner_id", "")).get("title")
    return d


def money(x):
    return ("%.2f" % x).rstrip("0").rstrip(".")


def today_orders(waimai_type):
    t = date.today().isoformat()
    return [o for o in S["orders"] if o["date"] == t and o["waimai_type"] == waimai_type and o["status"] != "new"]


def product_json(p):
    return {k: v for k, v in p.items() if k != "cat"}


def group(gid):
    if gid == "全部":
        return S["products"]
    if gid == "热销":
        return [p for p in S["products"] if p["index_rec"] == "Y"]
    return [p for p in S["products"] if p["cat"] == gid]


def to_epoch(day):
    return epoch(datetime.strptime(day, "%Y-%m-%d"))


def product_edit(q, p_by_id):
    action = q.get("action")
    pid = q.get("id") or q.get("team_id")
    if action == "3":
        return [product_json(p) for p in group(q.get("group_id", ""))]
    if action == "4":
        return [product_json(p) for p in S["products"] if p["status"] == "2"]
    p = p_by_id(pid)
    if p is None:
        return {"success": "0", "msg": "商品不存在"}
    if action in ("1", "2"):
        p["status"] = action
    elif action == "7":
        p["detail"] = q.get("detail", "")
    elif action == "8":
        name, value = q.get("propty_name"), q.get("propty_value")
        if name not in ("is_chara", "is_lunch", "index_rec", "team_prop"):
            return {"success": "0", "msg": "未知属性"}
        if name != "team_prop" and value in ("1", "Y"):
            # one of the three flags at a time
            p.update({"is_chara": "0", "is_lunch": "0", "index_rec": "N"})
        p[name] = value
    elif action == "10":
        if "begin_time" in q:
            p["begin_time"], p["end_time"] = to_epoch(q["begin_time"]), to_epoch(q["end_time"])
        prop = q.get("team_prop")
        if prop == "1":
            p.update(team_prop="1", xg_attr=q["xg_attr"], xg_price=q["xg_price"])
        elif prop == "2":
            p.update(team_prop="2", xs_attr=to_epoch(q["xs_attr"]), xs_price=q["xs_price"])
        elif prop == "3":
            p.update(team_prop="3", discount=q["discount"], discount_attr=q["discount_attr"])
    return {"success": "1"}


TEL = re.compile(r"^(\d{7,8}|\d{10,12}|\d{3,4}-\d{7,8})$")


def rider_add(q, acc):
    name, tel, addr = q.get("username", ""), q.get("usertel", ""), q.get("userAddress", "")
    quick = name == "快速呼叫"
    if not quick and (not name or not addr):
        return {"success": "0", "msg": "请填写顾客姓名和地址"}
    if not quick and not TEL.match(tel):
        return {"success": "0", "msg": "顾客电话有误"}
    oid = str(S["next_oid"])
    S["next_oid"] += 1
    fee = q.get("disfee") or acc["ride_fee"]
    now = datetime.now()
    S["orders"].append({
        "oid": oid, "partner_id": acc["partner_id"], "date": now.date().isoformat(), "status": "unpaid",
        "dateline": now.strftime("%Y-%m-%d %H:%M:%S"), "create_time": epoch(now), "waimai_type": "sj",
        "ex_name": name, "mobile": tel, "ex_address": addr, "ex_remark": q.get("remark", ""),
        "list": [{"team_title": q.get("cainame", ""), "sku_title": "", "quantity": "1", "team_price": fee}],
        "mj_info": "", "mz_info": "", "yhq_type": "0", "yhq_money": "0", "addition": [], "partner_var": [],
        "fare": fee, "origin": "0", "mj_fee": "0", "nb_fee": "0", "bdsy": "0"})
    if not quick and not any(a["customer_phone"] == tel and a["customer_name"] == name for a in S["addresses"]):
        S["addresses"].insert(0, {"customer_name": name, "customer_phone": tel, "address_short": addr, "address_detail": ""})
    return {"success": "1", "oid": oid}


def yue_pay(q):
    o = order(q.get("oid"))
    if o is None or o["status"] != "unpaid":
        return {"canbuy": "0", "error": "订单不存在或已支付"}
    acc = account(q.get("login_userid", ""))
    fee = float(o["fare"])
    if acc["balance"] < fee:
        return {"canbuy": "0", "error": "余额不足"}
    acc["balance"] -= fee
    o["status"] = "paid"
    return {"canbuy": "1"}


def summary(begin, end):
    orders = [o for o in S["orders"] if o["waimai_type"] == "user" and o["status"] != "new" and begin <= o["date"] <= end]
    items = {}
    for o in orders:
        for i in o["list"]:
            it = items.setdefault(i["team_title"], {"team_title": i["team_title"], "count": 0, "total_price": 0.0})
            it["count"] += int(i["quantity"])
            it["total_price"] += int(i["quantity"]) * float(i["team_price"])
    total = lambda k: money(sum(float(o.get(k) or 0) for o in orders))
    return {"spqd": [dict(v, count=str(v["count"]), total_price=money(v["total_price"])) for v in items.values()],
            "pack_fee": total("pack_fee"), "service_fee": total("service_fee"), "fare": total("fare"),
            "nb_fee": total("nb_fee"), "sj_nb_fee": total("sj_nb_fee"), "yhq_money": total("yhq_money"),
            "origin": total("origin"), "bdsy": total("bdsy")}


def add_order(body):
    oid = str(body.get("oid") or S["next_oid"])
    S["next_oid"] += 1
    now = datetime.now()
    o = {"oid": oid, "status": "new", "date": now.date().isoformat(), "dateline": now.strftime("%Y-%m-%d %H:%M:%S"),
         "waimai_type": "user", "ex_name": "顾客", "mobile": "13900000000", "ex_address": "测试路1号", "ex_remark": "",
         "list": [{"team_title": "炸酱面", "sku_title": "", "quantity": "1", "team_price": "18"}], "mj_info": "", "mz_info": "",
         "yhq_type": "0", "yhq_money": "0", "addition": [], "service_fee": "1", "pack_fee": "1", "partner_var": [],
         "fare": "4", "origin": "24", "mj_fee": "0", "nb_fee": "0", "bdsy": "20"}
    o.update(body)
    o["oid"] = oid
    S["orders"].append(o)
    return {"oid": oid}


def platform(path, q):
    """Answers a platform URL (any of the hosts) from the state; None when the path is unknown."""
    pid = q.get("partner_id", "")
    name = path.rsplit("/", 1)[-1]
    if name == "version.xml":
        return ("<?xml version=\"1.0\" encoding=\"utf-8\"?><conf><version>%s</version></conf>" % S["version"]).encode("utf-8"), "text/xml"
    if path.endswith(".png"):
        return png(), "image/png"
    if name == "partner_login.php":
        acc = next((a for a in S["accounts"] if a["pname"] == q.get("pname") and a["password"] == q.get("password")), None)
        if acc is None:
            return {"islogin": "0", "error": "账号或密码错误"}
        return {"islogin": "1", "partner_id": acc["partner_id"], "ptitle": acc["title"]}
    acc = account(pid)
    if name == "getparterinfo.php":
        return {k: acc[k] for k in ("title", "ride_fee", "mobile", "is_simple_xd")}
    if name == "getpordernum.php":
        new = [o for o in S["orders"] if o["status"] == "new"]
        return {"new_num": str(len(new)), "goods": [{"id": o["oid"]} for o in new], "endTime": [{"yy_time": S["yy_time"]}],
                "orderExCome": money(sum(float(o["fare"]) for o in today_orders("sj") if o["status"] != "unpaid")),
                "orderInCome": money(sum(float(o["bdsy"]) for o in today_orders("user")))}
    if name == "porderinfo.php":
        o = order(q.get("oid"))
        return detail(o) if o else {"error": "订单不存在"}
    if name == "porder_confirm.php":
        o = order(q.get("oid"))
        if o is None or o["status"] != "new":
            return {"res": 0}
        o["status"] = "confirmed"
        return {"res": 1}
    if name == "getdiligent.php":
        return {"total_orderNum": str(len(today_orders(q.get("waimai_type", "user"))))}
    if name == "getjsAccount.php":
        return {"account": money(acc["account"]), "balance": money(acc["balance"])}
    if name == "partner_orderno.php":
        return [o["oid"] for o in S["orders"] if o["status"] not in ("new", "unpaid")
                and q.get("begin_date", "") <= o["date"] <= q.get("end_date", "")]
    if name == "partner_static.php":
        return summary(q.get("begin_date", ""), q.get("end_date", ""))
    if name == "getnew_community.php":
        kind = q.get("action")
        if S["events"].get(kind, 0) > 0:
            S["events"][kind] -= 1
            return {"res": "1"}
        return {"res": "0"}
    if name == "partner_cate.php":
        listed = [p for p in S["products"] if p["status"] != "2"]
        return [dict(c, now_number=len(listed) if c["type"] == "全部分类" else len([p for p in listed if p["cat"] == c["id"]]))
                for c in S["categories"]]
    if name == "teamedittime.php":
        return product_edit(q, lambda i: next((p for p in S["products"] if p["id"] == i), None))
    if name == "teamcosteidt.php":
        p = next((p for p in S["products"] if p["id"] == q.get("id")), None)
        if p is None:
            return {"success": "0"}
        p["team_price"] = q.get("team_price")
        return {"success": "1"}
    if name == "getpordernum_hjqs.php":
        if q.get("action") == "print":
            o = order(q.get("oid"))
            if o is not None and o["status"] == "paid":
                o["status"] = "printed"
            return {"res": "1"}
        paid = [o for o in S["orders"] if o["waimai_type"] == "sj" and o["status"] == "paid"]
        return {"new_num": str(len(paid)), "orders": [
            {"id": o["oid"], "realname": o["ex_name"], "remark": o["ex_remark"], "mobile": o["mobile"],
             "address": o["ex_address"], "create_time": o["create_time"]} for o in paid]}
    if name == "get_latest_address.php":
        kw = q.get("key_word", "")
        return {"list": [a for a in S["addresses"] if kw in a["customer_name"] + a["customer_phone"] + a["address_short"] + a["address_detail"]]}
    if name == "riderAdd.php":
        return rider_add(q, acc)
    if name == "pay_sj.php":
        return yue_pay(q)
    if name == "get_daoyin.php":
        o = order(q.get("id")) or next((o for o in S["orders"] if o.get("id") == q.get("id")), None)
        return [d for d in (o or {}).get("daoyin", []) if q.get("lian") in (d.get("lian"), None)]
    if name == "add_today_shouru.php":
        S["today_shouru"] += 1
        return {"num": S["today_shouru"]}
    if name == "take_hongdian.php":
        S["hongdian"] = q.get("num", "")
        return {"res": "1"}
    return None


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def answer(self, body):
        u = urlsplit(self.path)
        q = {k: v[0] for k, v in parse_qs(u.query, keep_blank_values=True).items()}
        if body:
            q.update({k: v[0] for k, v in parse_qs(body.decode("utf-8"), keep_blank_values=True).items()})
        with LOCK:
            if u.netloc == "www.shop.example" and self.headers.get("Referer"):
                S["shop_referer"] = self.headers["Referer"]  # what the product cards send along
            if u.path == "/_admin/down":
                S["down_until"] = time.time() + float(q.get("seconds", "5"))
                res = {"res": "1"}
            elif time.time() < S.get("down_until", 0):
                res = ("unavailable".encode(), "text/plain", 503)
            elif u.path == "/_admin/order":
                res = add_order(json.loads(body or b"{}"))
            elif u.path == "/_admin/event":
                S["events"][q["type"]] += 1
                res = {"res": "1"}
            elif u.path == "/_admin/state":
                res = S
            else:
                res = platform(u.path, q)
        if res is None:
            self.send(404, b"not found", "text/plain")
        elif isinstance(res, tuple):
            self.send(res[2] if len(res) > 2 else 200, res[0], res[1])
        else:
            self.send(200, json.dumps(res, ensure_ascii=False).encode("utf-8"), "application/json; charset=utf-8")

    def send(self, code, data, kind):
        self.send_response(code)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        self.answer(b"")

    def do_POST(self):
        self.answer(self.rfile.read(int(self.headers.get("Content-Length") or 0)))

    def log_message(self, fmt, *args):
        pass


if __name__ == "__main__":
    ap = argparse.ArgumentParser()
    ap.add_argument("--port", type=int, default=8765)
    ap.add_argument("--data", default=__file__.rsplit("/", 1)[0] + "/platform.json")
    a = ap.parse_args()
    load(a.data)
    ThreadingHTTPServer(("127.0.0.1", a.port), Handler).serve_forever()
