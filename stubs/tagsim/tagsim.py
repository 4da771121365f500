#!/usr/bin/env python3
"""Stand-in for the MidaVio tag on a serial cable (a device that is not on this machine).

Opens a pseudo-terminal pair in raw mode, links the slave to the port name it is given (/dev/ttyUSB0 ...)
and answers the tag's serial protocol, as MidaVio.IO speaks it, from its own state, which a JSON
file gives at start: usage  tagsim.py PORT STATE.json
"""
import datetime, json, os, pty, select, signal, struct, sys, time, tty

HEADER = 0x45
# ConfigData2 on the wire: name, struct format; times are two bytes ("mm:ss" or "hh:mm" in the state file).
FIELDS = [("Stamp", "I"), ("Addr", "6s"), ("PaLow", "B"), ("RSSILow", "b"), ("Time2Store", "ms"), ("Timeout", "ms"),
          ("AdvertisingTime", "I"), ("ScanningTime", "H"), ("AdvertisingInterval", "H"), ("TimeStart", "hm"),
          ("TimeStop", "hm"), ("Organization", "B"), ("FlagOnlyOrganization", "B"), ("Mode", "B"), ("RSSI1Meter", "b"),
          ("PaHigh", "B"), ("RSSIHighLow", "b"), ("RSSIHighHigh", "b"), ("TestPass", "B"), ("DelayMinuteTurnOnAcce", "B"),
          ("DelayMinuteStopActiveState", "B"), ("ThreshHoldAcc", "B"), ("FirstActivation", "B"), ("SessionTimePre", "ms")]
FMT = "<" + "".join("BB" if f in ("ms", "hm") else f for _, f in FIELDS) + "2x"


def addr_bytes(text):
    """The shown form AA:BB:..:FF is the wire order reversed."""
    return bytes(reversed(bytes.fromhex(text.replace(":", ""))))


def battery_raw(volts, scale):
    return int(round((0.6 - volts / 4.36) * scale / 2.4))


def frame(code, data=b""):
    body = bytes([HEADER, code]) + struct.pack("<H", len(data)) + data
    lrc = 0
    for b in body:
        lrc ^= b
    return body + bytes([lrc])


class Tag:
    def __init__(self, state):
        self.addr = addr_bytes(state["address"])
        major, minor = state.get("version", "1.12").split(".")
        self.version = (int(major), int(minor))
        self.battery = state.get("battery", 3.0)
        self.test_rssi = state.get("test_rssi", -60)
        self.test_ok = state.get("test_ok", True)
        self.hears = state.get("hears")  # as a golden: the DUT address (shown form) its radio test must name
        self.stall = state.get("stall", 0)  # seconds between the first half of a reply and the rest
        self.asleep = False
        self.clock_offset = datetime.timedelta(0)
        values = []
        for name, f in FIELDS:
            v = state.get("settings", {}).get(name, 0)
            if name == "Addr":
                values.append(self.addr)
            elif f in ("ms", "hm"):
                hi, lo = (int(x) for x in (v or "00:00").split(":"))
                values += [lo, hi]  # seconds then minutes / minutes then hours
            else:
                values.append(v)
        self.settings = bytearray(struct.pack(FMT, *values))
        self.history = [self.record(r) for r in state.get("history", [])]

    def now(self):
        return datetime.datetime.now() + self.clock_offset

    def record(self, r):
        day = r.get("date", 0)
        date = self.now().date() + datetime.timedelta(days=day) if isinstance(day, int) else datetime.date.fromisoformat(day)
        t = datetime.datetime.strptime(r.get("time", "00:00:00"), "%H:%M:%S").time()
        return dict(r, when=datetime.datetime.combine(date, t))

    def history_frames(self, records, today):
        chunks = [records[i:i + 10] for i in range(0, len(records), 10)]
        if not chunks:
            return frame(0, b"\x00")
        out = b""
        for n, chunk in enumerate(chunks):
            data = bytes([1 if n == 0 else 2])
            for r in chunk:
                w = r["when"]
                if "event" in r:
                    addr = bytes(5) + bytes([r["event"]])
                    tail = struct.pack("<hB", battery_raw(r.get("battery", 0) or 4.36 * 0.6, 41260), 0)
                    if not today:
                        tail += bytes([w.hour, w.minute, w.second])
                else:
                    minutes, seconds = (int(x) for x in r["duration"].split(":"))
                    addr = addr_bytes(r["contact"])
                    tail = struct.pack("<BBb", seconds, minutes, r["rssi"]) + (b"" if today else bytes(3))
                head = addr + bytes([w.second, w.minute, w.hour]) if today else struct.pack("<BBh", w.day, w.month, w.year) + addr
                data += head + tail
            out += frame(0x3A if today else 0x5C, data)
        return out

    def handle(self, code, data):
        """Returns the bytes to answer with (none where the program reads no reply)."""
        if self.asleep:
            return b""
        if code == 0x23:
            return frame(code, bytes(self.settings))
        if code == 0x59:
            self.settings[:len(data)] = data
        elif code == 0x75:
            s, m, h, _, d, mo, y = struct.unpack("<BBBBBBH", data)
            self.clock_offset = datetime.datetime(y, mo, d, h, m, s) - datetime.datetime.now()
        elif code == 0xA6:
            n = self.now()
            return frame(code, struct.pack("<BBBBBBHhBB", n.second, n.minute, n.hour, n.hour, n.day, n.month, n.year,
                                           battery_raw(self.battery, 41260), self.version[1], self.version[0]))
        elif code == 0x3A:
            today = self.now().date()
            return self.history_frames([r for r in self.history if r["when"].date() == today], True)
        elif code == 0x5C:
            d1, m1, y1, d2, m2, y2 = struct.unpack("<BBHBBH", data)
            start, end = datetime.date(y1, m1, d1), datetime.date(y2, m2, d2)
            # Today's records stay in the today store (GetDataToday) until the day ends; the range reads the archive.
            today = self.now().date()
            return self.history_frames([r for r in self.history if start <= r["when"].date() <= end and r["when"].date() != today], False)
        elif code in (0x68, 0x79):
            today = self.now().date()
            self.history = [r for r in self.history if (r["when"].date() == today) != (code == 0x68)]
            return frame(code, bytes(self.version))
        elif code in (0xA5, 0x2E):
            heard = code == 0xA5 or self.hears is None or data[1:7] == bytes.fromhex(self.hears.replace(":", ""))
            return frame(code, bytes([0x13 if self.test_ok and heard else 0x00]))
        elif code == 0x1B:
            return frame(code, struct.pack("<b", self.test_rssi))
        elif code == 0x7A:
            return frame(code, struct.pack("<h", battery_raw(self.battery, 38147)))
        elif code == 0x28:
            self.settings[31] = data[0]
        elif code in (0x6E, 0xD9):
            self.settings[35] = 0x55
        elif code == 0xA9:
            self.asleep = True
        return b""


def main():
    port, state_file = sys.argv[1], sys.argv[2]
    with open(state_file) as f:
        tag = Tag(json.load(f))
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(port):
        os.remove(port)
    os.symlink(os.ttyname(slave), port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    buf = b""
    try:
        while True:
            select.select([master], [], [])
            buf += os.read(master, 4096)
            while True:
                start = buf.find(bytes([HEADER]))
                buf = buf[start:] if start >= 0 else b""
                if len(buf) < 4:
                    break
                length = struct.unpack("<H", buf[2:4])[0]
                if len(buf) < 5 + length:
                    break
                reply = tag.handle(buf[1], buf[4:4 + length])
                buf = buf[5 + length:]
                if reply and tag.stall:
                    os.write(master, reply[:len(reply) // 2])
                    time.sleep(tag.stall)
                    reply = reply[len(reply) // 2:]
                if reply:
                    os.write(master, reply)
    finally:
        os.remove(port)


if __name__ == "__main__":
    main()
