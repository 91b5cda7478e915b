#!/usr/bin/env python3
"""Stand-in for the video-wall controller, a device, on a serial port and on TCP.

Usage: wall_device.py SERIAL_PATH TCP_PORT

It opens a pseudo-terminal in raw mode and links its far end at SERIAL_PATH (the program's
PortName), and listens on 127.0.0.1:TCP_PORT (the program's ServerIP/ServerPort). Every chunk it
receives is printed on one line, "serial: F5 B1 ..." or "tcp: ...". It keeps, per command byte,
the last value written to it, from the 10-byte write frames (F5 B0|B1 r1 c1 r2 c2 CMD 00 VALUE AE)
and the 16-byte ones (F5 B0|B1 r1 c1 r2 c2 CMD H L d10..d14 sum), and answers a 10-byte read
frame (F5 B2 a1 a0 b1 b0 CMD 01 01 AE) on the side it came from with F5 CMD VALUE AE (0 when
nothing was written). Each line typed on standard input is sent on the serial side as text.
"""
import os
import selectors
import signal
import socket
import sys
import tty

HEAD, WRITES, READ, END = 0xF5, (0xB0, 0xB1), 0xB2, 0xAE


def frames(buf, values):
    """Takes the frames at the start of buf; returns the replies owed and what is left over."""
    replies = b""
    while buf:
        if buf[0] != HEAD:
            buf = buf[1:]
        elif len(buf) >= 16 and buf[1] in WRITES and sum(buf[:15]) & 0xFF == buf[15]:
            values[buf[6]] = (buf[7] << 8) | buf[8]
            buf = buf[16:]
        elif len(buf) >= 10 and buf[9] == END and buf[1] in WRITES:
            values[buf[6]] = buf[8]
            buf = buf[10:]
        elif len(buf) >= 10 and buf[9] == END and buf[1] == READ:
            replies += bytes([HEAD, buf[6], values.get(buf[6], 0) & 0xFF, END])
            buf = buf[10:]
        elif len(buf) < 16:
            break
        else:
            buf = buf[1:]
    return replies, buf


def main():
    path, port = sys.argv[1], int(sys.argv[2])
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(path):
        os.remove(path)
    os.symlink(os.ttyname(slave), path)
    server = socket.create_server(("127.0.0.1", port))
    values = {}
    pending = {}
    sel = selectors.SelectSelector()
    sel.register(master, selectors.EVENT_READ, "serial")
    sel.register(server, selectors.EVENT_READ, "accept")
    sel.register(sys.stdin, selectors.EVENT_READ, "stdin")
    print("ready: serial at %s, tcp at 127.0.0.1:%d" % (path, port), flush=True)
    try:
        while True:
            for key, _ in sel.select():
                side = key.data
                if side == "accept":
                    conn, _ = server.accept()
                    sel.register(conn, selectors.EVENT_READ, "tcp")
                    continue
                if side == "stdin":
                    line = sys.stdin.readline()
                    if not line:
                        sel.unregister(sys.stdin)
                    else:
                        os.write(master, line.rstrip("\n").encode() + b"\r\n")
                    continue
                data = os.read(master, 4096) if side == "serial" else key.fileobj.recv(4096)
                if not data:
                    sel.unregister(key.fileobj)
                    key.fileobj.close()
                    continue
                print("%s: %s" % (side, " ".join("%02X" % b for b in data)), flush=True)
                replies, pending[key.fd] = frames(pending.get(key.fd, b"") + data, values)
                if replies:
                    if side == "serial":
                        os.write(master, replies)
                    else:
                        key.fileobj.sendall(replies)
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(path)


if __name__ == "__main__":
    main()
