#!/usr/bin/env python3
# STAND-IN for the light bar (a serial device), not the bar's firmware. It answers the line
# protocol of README.md "Bar line protocol" so that Burn, Import and the connection check of
# LightbarSetting can run without a bar:
#   BURN <n>  -> OK, then each of the n lines -> OK; the lines are stored (replacing the old ones)
#   READ      -> the stored lines, then END
#   other     -> ERR <text>
# Usage: lightbar.py PORT [--mute]
#   PORT is a path (e.g. /tmp/ttyBar): a pty is made and PORT links to its device, which is what
#   Config\Config.ini [Common] ComPort names. PORT COMn (Windows, with a virtual null-modem pair)
#   opens that port through pyserial instead. --mute: the port is there, the bar never answers.
import os
import signal
import sys
import tty


def serve(read_line, write_line, mute):
    stored = []
    while True:
        line = read_line()
        if line is None:
            continue
        if mute:
            continue
        if line.startswith("BURN "):
            count = int(line.split()[1])
            write_line("OK")
            burned = []
            while len(burned) < count:
                data = read_line()
                if data is not None:
                    burned.append(data)
                    write_line("OK")
            stored = burned
        elif line == "READ":
            for data in stored:
                write_line(data)
            write_line("END")
        else:
            write_line("ERR unknown command " + line.split(" ")[0])


def pty_port(link, mute):
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    reader = os.fdopen(master, "rb", buffering=0)
    buf = b""

    def read_line():
        nonlocal buf
        while b"\n" not in buf:
            buf += reader.read(4096)
        line, buf = buf.split(b"\n", 1)
        return line.decode().rstrip("\r")

    def write_line(text):
        os.write(master, (text + "\n").encode())

    try:
        serve(read_line, write_line, mute)
    finally:
        os.remove(link)


def com_port(name, mute):
    import serial  # pyserial, only needed for a real COM port
    port = serial.Serial(name, timeout=1)

    def read_line():
        data = port.readline()
        return data.decode().rstrip("\r\n") if data.endswith(b"\n") else None

    serve(read_line, lambda text: port.write((text + "\n").encode()), mute)


if __name__ == "__main__":
    signal.signal(signal.SIGTERM, lambda *args: sys.exit(0))
    mute = "--mute" in sys.argv
    port = [a for a in sys.argv[1:] if a != "--mute"][0]
    if port.upper().startswith("COM"):
        com_port(port, mute)
    else:
        pty_port(port, mute)
