#!/usr/bin/python3
# -*- coding: utf-8 -*-
"""A stand-in for the TS-500B unit (本体装置のスタンドイン).

The real unit is a device; this process plays its two network faces on one host:
  * the TCP command server in the framing of TS_500PC.CTcpLogic
      request : command (4 byte, big endian) + data length (4) + data
      response: command (4) + length (4) + result code (4) + data
  * an FTP server (Debian's python3-pyftpdlib) over DIR/ftp with the unit's folders
    SETTEI, SCHEDULE, MESSAGE, LOG, SYUKEI.  It accepts any user / password: the
    program's FTP account bytes are placeholders and the stand-in cannot know the unit's.

Everything it answers comes from its state file DIR/state.json (created on first start,
re-read whenever it changes, so it can be edited while running) and from what the program
sent or uploaded.

usage: /usr/bin/python3 stubs/unit/ts500b_unit.py --root DIR [--host 127.0.0.1] [--port 5000] [--ftp-port 21]
       (port 0 = a free port; the ports in use are printed on the first line of stdout)
"""
import argparse
import datetime
import json
import os
import socket
import socketserver
import struct
import sys
import threading

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import ThreadedFTPServer

FOLDERS = ("SETTEI", "SCHEDULE", "MESSAGE", "LOG", "SYUKEI")

DEFAULT_STATE = {
    "mode_status": 6,                   # ModeStatus 1..8 (6: 緊急案内解除 応答セット)
    "act_mode": 4,                      # ActionMode (4: TS500B_Basic)
    "machine_status": 3,                # MachineStatus (3: 待受)
    "group_status": [0] * 10,           # 0:停止 1:応答中 2:繰上げ応答中
    "group_channel": [1] * 10,          # グループの送出チャネル
    "lines": [3] * 4 + [0xE1] * 28,     # 回線状態 (3:待受 0x10:着信 0x21:応答中 0x30:回線抜け 0xE1:回線無し 0xE2:未使用)
    "clock_offset": 0,                  # 本体時計と PC 時計の差 (秒)
    "count_start": None,                # 件数モニタの開始日時
    "all_call_time": 0,
    "all_call_count": 0,
    "groups": [{"line_call_count": 0, "all_call_time": 0, "all_call_count": 0, "interval": 0} for _ in range(10)],
    "bosai": {"latest": 0xFFFFFFFF, "oldest": 0xFFFFFFFF, "next": 201, "total_time": 18000,
              "record_num": 6, "time_stamp": 0, "delete": 0, "guide_record": 1},
    "log": [],                          # [日時, コード, 詳細コード]
}


class Unit:
    """本体の状態 (state.json) とコマンド処理"""

    def __init__(self, root):
        self.root = root
        self.ftp = os.path.join(root, "ftp")
        self.path = os.path.join(root, "state.json")
        self.lock = threading.RLock()
        self.lock_owner = None
        for f in FOLDERS:
            os.makedirs(os.path.join(self.ftp, f), exist_ok=True)
        if not os.path.exists(self.path):
            self.state = json.loads(json.dumps(DEFAULT_STATE))
            self.state["count_start"] = self.now().strftime("%Y/%m/%d %H:%M")
            self.save()
        self.mtime = None
        self.load()

    def load(self):
        mtime = os.stat(self.path).st_mtime_ns
        if mtime != self.mtime:
            with open(self.path, encoding="utf-8") as f:
                self.state = json.load(f)
            self.mtime = mtime

    def save(self):
        tmp = self.path + ".tmp"
        with open(tmp, "w", encoding="utf-8") as f:
            json.dump(self.state, f, indent=1)
        os.replace(tmp, self.path)
        self.mtime = os.stat(self.path).st_mtime_ns

    def now(self):
        offset = self.state["clock_offset"] if hasattr(self, "state") else 0
        return datetime.datetime.now() + datetime.timedelta(seconds=offset)

    def log(self, code, det=0):
        self.state["log"].append([self.now().strftime("%Y/%m/%d %H:%M:%S"), code, det])

    def file(self, folder, name):
        return os.path.join(self.ftp, folder, name)

    # ---- コマンド ------------------------------------------------------------
    def command(self, conn, cmd, data):
        with self.lock:
            self.load()
            result, body = self.execute(conn, cmd, data)
            self.save()
            return result, body

    def execute(self, conn, cmd, data):
        s = self.state
        if cmd == 10101:                                    # 定期通信
            return 0, b""
        if cmd == 10201:                                    # 本体操作ロック／解除
            if data[0] == 1:
                if self.lock_owner not in (None, conn):
                    return 203, b""                         # SOC_PLATF_COM_LAN_ERR_LOCK
                self.lock_owner = conn
            elif self.lock_owner == conn:
                self.lock_owner = None
            return 0, b""
        if cmd == 20101:                                    # 装置状態
            return 0, (bytes([s["mode_status"], s["act_mode"]]) + bytes(s["group_status"])
                       + b"".join(struct.pack(">I", c) for c in s["group_channel"])
                       + struct.pack("<i", s["machine_status"]))
        if cmd == 20102:                                    # 防災情報
            b = s["bosai"]
            return 0, struct.pack("<IIIIBBBB", b["latest"], b["oldest"], b["next"], b["total_time"],
                                  b["record_num"], b["time_stamp"], b["delete"], b["guide_record"])
        if cmd == 20103:                                    # 回線状態
            return 0, bytes(s["lines"])
        if cmd == 20104:                                    # 装置時刻
            return 0, bcd_date(self.now(), True)
        if cmd == 30101:                                    # ファイル作成要求
            if data[0] & 0x20:
                self.write_log_file()
            s["machine_status"] = 9                         # ファイル処理中(FTP取込み中)
            return 0, b""
        if cmd in (30102, 50102):                           # ファイル転送終了 / メッセージ転送終了
            s["machine_status"] = 3
            if cmd == 50102:
                self.message_registered(struct.unpack(">h", data[2:4])[0])
            return 0, b""
        if cmd == 30103:                                    # 件数モニタ
            start = datetime.datetime.strptime(s["count_start"], "%Y/%m/%d %H:%M")
            return 0, (bcd_date(start, False) + bcd_date(self.now(), False)
                       + struct.pack("<II", s["all_call_time"], s["all_call_count"])
                       + b"".join(struct.pack("<IIII", g["line_call_count"], g["all_call_time"], g["all_call_count"], g["interval"])
                                  for g in s["groups"]))
        if cmd == 30104:                                    # 着信データ削除
            if data[0] & 0x04:
                s["all_call_time"] = s["all_call_count"] = 0
                for g in s["groups"]:
                    for k in g:
                        g[k] = 0
                s["count_start"] = self.now().strftime("%Y/%m/%d %H:%M")
            if data[0] & 0x03 and os.path.exists(self.file("SYUKEI", "ts500syu.bin")):
                os.remove(self.file("SYUKEI", "ts500syu.bin"))
            return 0, b""
        if cmd == 50101:                                    # メッセージ転送開始
            s["machine_status"] = 10                        # ファイル処理中(FTP書出し中)
            return 0, b""
        if cmd == 50103:                                    # メッセージ削除
            for ch in struct.unpack(">%dh" % (len(data) // 2), data):
                if ch != 0 and os.path.exists(self.file("MESSAGE", "ch%03d.bin" % ch)):
                    os.remove(self.file("MESSAGE", "ch%03d.bin" % ch))
            return 0, b""
        if cmd == 60101:                                    # 繰上げ応答
            for i, on in enumerate(data[:10]):
                if on:
                    s["group_status"][i] = 2
            self.log(0x800)
            return 0, b""
        if cmd == 60201:                                    # 応答設定
            s["mode_status"] = data[0]
            self.log(0xEB29, 0x01020000 | data[0])
            return 0, b""
        if cmd == 60301:                                    # 送出チャネル切替
            group = data[0] if data[0] > 0 else 1
            ch = struct.unpack(">i", data[4:8])[0]
            if s["act_mode"] == 1:
                return 10, b""                              # 外部音源モードでは不可
            if not os.path.exists(self.file("MESSAGE", "ch%03d.bin" % ch)):
                return 270, b""                             # SOC_PLATF_COM_LAN_ERR_MESSAGE_CH
            s["group_channel"][group - 1] = ch
            return 0, b""
        if cmd == 0x16000:                                  # NTP 通信テスト
            return (0 if sntp("%d.%d.%d.%d" % tuple(data[:4])) else 230), b""
        return 202, b""                                     # SOC_PLATF_COM_LAN_ERR_RECEIVE_CONT

    def message_registered(self, ch):
        """防災案内(201～)の登録で次回録音チャネルを進める"""
        b = self.state["bosai"]
        if ch == 330:
            self.log(0x4EEC, 0x01000001)
        if not 201 <= ch < 201 + b["record_num"]:
            return
        b["latest"] = ch
        b["next"] = ch + 1 if ch + 1 < 201 + b["record_num"] else 201
        if b["oldest"] == 0xFFFFFFFF:
            b["oldest"] = ch
        elif b["oldest"] == ch:
            b["oldest"] = b["next"]

    def write_log_file(self):
        """LOG/ts500log.bin (64byte ヘッダ + 1行1件)"""
        lines = "".join("10,0,0,%s,%s,0.0.0.0,0,%08X,%08X,,\n" % (t, self.host, code, det) for t, code, det in self.state["log"])
        data = lines.encode("utf-8")
        header = (b"TS-500B".ljust(16, b"\0") + b"log " + bytes([1, 0, 0, 0]) + bcd_date(self.now(), True)
                  + struct.pack("<IH", len(data), sum(data) & 0xFFFF) + bytes([self.state["act_mode"]]) + bytes(24) + b"\n")
        with open(self.file("LOG", "ts500log.bin"), "wb") as f:
            f.write(header + data)

    def connected(self, conn, on):
        with self.lock:
            self.load()
            self.log(0x901 if on else 0x900)
            if not on and self.lock_owner == conn:
                self.lock_owner = None
            self.save()


def bcd(v):
    return (v // 10) * 16 + v % 10


def bcd_date(t, seconds):
    """年上位,年下位,月,日,時,分 + (秒,曜日 | 予備2byte)"""
    head = bytes([bcd(t.year // 100), bcd(t.year % 100), bcd(t.month), bcd(t.day), bcd(t.hour), bcd(t.minute)])
    return head + (bytes([bcd(t.second), bcd((t.weekday() + 1) % 7)]) if seconds else bytes(2))


def sntp(ip):
    """NTP サーバへ時刻要求を出し、応答があるか"""
    try:
        with socket.socket(socket.AF_INET, socket.SOCK_DGRAM) as s:
            s.settimeout(3)
            s.sendto(b"\x1b" + bytes(47), (ip, 123))
            return len(s.recvfrom(48)[0]) >= 48
    except OSError:
        return False


class CommandHandler(socketserver.BaseRequestHandler):
    def handle(self):
        unit = self.server.unit
        unit.connected(self, True)
        try:
            while True:
                head = recv_all(self.request, 8)
                if head is None:
                    break
                cmd, length = struct.unpack(">ii", head)
                data = recv_all(self.request, length) if length else b""
                if data is None:
                    break
                result, body = unit.command(self, cmd, data)
                self.request.sendall(struct.pack(">iii", cmd, 4 + len(body), result) + body)
        except OSError:
            pass
        finally:
            unit.connected(self, False)


def recv_all(sock, size):
    buf = b""
    while len(buf) < size:
        part = sock.recv(size - len(buf))
        if not part:
            return None
        buf += part
    return buf


class AnyUserAuthorizer(DummyAuthorizer):
    """本体の FTP アカウントは分からないので、どのユーザーでも FTP フォルダに入れる"""

    def __init__(self, home):
        DummyAuthorizer.__init__(self)
        self.home = home

    def validate_authentication(self, username, password, handler):
        pass

    def has_user(self, username):
        return True

    def get_home_dir(self, username):
        return self.home

    def has_perm(self, username, perm, path=None):
        return True

    def get_perms(self, username):
        return "elradfmwMT"

    def get_msg_login(self, username):
        return "TS-500B ready."

    def get_msg_quit(self, username):
        return "Goodbye."


def main():
    p = argparse.ArgumentParser(description="TS-500B unit stand-in")
    p.add_argument("--root", required=True)
    p.add_argument("--host", default="127.0.0.1")
    p.add_argument("--port", type=int, default=5000)
    p.add_argument("--ftp-port", type=int, default=21)
    a = p.parse_args()

    unit = Unit(os.path.abspath(a.root))
    unit.host = a.host

    handler = FTPHandler
    handler.authorizer = AnyUserAuthorizer(unit.ftp)
    ftp = ThreadedFTPServer((a.host, a.ftp_port), handler)
    threading.Thread(target=ftp.serve_forever, daemon=True).start()

    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer.daemon_threads = True
    tcp = socketserver.ThreadingTCPServer((a.host, a.port), CommandHandler)
    tcp.unit = unit
    print("TS-500B stand-in: tcp %s:%d ftp %s:%d root %s" % (a.host, tcp.server_address[1], a.host, ftp.address[1], unit.root), flush=True)
    try:
        tcp.serve_forever()
    except KeyboardInterrupt:
        pass
    finally:
        ftp.close_all()


if __name__ == "__main__":
    main()
