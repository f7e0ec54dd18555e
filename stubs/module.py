#!/usr/bin/env python3
"""Stand-in for the WiFi module on the far end of the serial line.

It is not the module: it prints every frame the program sends, as hex, one frame
a line, and sends the module's frames from the lines typed on its input:
  fc TYPE [PAYLOAD...]   protocol-3 message; FC, length and checksum are added
                         (fc 04 = query, fc 07 00 01 00 01 05 = control of ID 1 to 5)
  raw BYTES...           bytes as given (raw fa 02 00 00 = power-on mark)
  upgrade FILE VERSION   firmware upgrade of FILE as version a.b.c.d: sends the
                         notice and answers the program's info and read requests
                         from the file until the program sends 04
All numbers are hex bytes.  Usage: module.py DEVICE
"""
import hashlib, os, select, sys, termios, tty, zlib

UPGRADE = 0x0a


def frame(msg, payload):
    body = bytes([0xfc, len(payload) >> 8, len(payload) & 0xff, msg]) + bytes(payload)
    return body + bytes([sum(body) & 0xff])


class Module:
    def __init__(self, fd):
        self.fd = fd
        self.buf = b''
        self.image = None
        self.version = None

    def send(self, data):
        os.write(self.fd, data)

    def command(self, line):
        words = line.split()
        if not words:
            return
        if words[0] == 'fc':
            self.send(frame(int(words[1], 16), [int(w, 16) for w in words[2:]]))
        elif words[0] == 'raw':
            self.send(bytes(int(w, 16) for w in words[1:]))
        elif words[0] == 'upgrade':
            with open(words[1], 'rb') as f:
                self.image = f.read()
            self.version = [int(v) for v in words[2].split('.')]
            self.send(frame(UPGRADE, [1] + self.version))
        else:
            print('? fc TYPE PAYLOAD... | raw BYTES... | upgrade FILE VERSION', flush=True)

    def received(self, data):
        self.buf += data
        while self.buf:
            if self.buf[0] != 0xfc:
                end = self.buf.find(b'\xfc') if b'\xfc' in self.buf else len(self.buf)
                print(self.buf[:end].hex(' '), flush=True)
                self.buf = self.buf[end:]
                continue
            if len(self.buf) < 3 or len(self.buf) < ((self.buf[1] << 8) | self.buf[2]) + 5:
                return
            size = ((self.buf[1] << 8) | self.buf[2]) + 5
            msg, self.buf = self.buf[:size], self.buf[size:]
            print(msg.hex(' '), flush=True)
            if msg[3] == UPGRADE and self.image is not None:
                self.upgrade(msg[4:-1])

    def upgrade(self, content):
        if content[0] == 2:
            size = len(self.image).to_bytes(4, 'big')
            md5 = hashlib.md5(self.image).digest()
            crc = (zlib.crc32(self.image) & 0xffffffff).to_bytes(4, 'big')
            self.send(frame(UPGRADE, bytes([2] + self.version) + size + md5 + crc))
        elif content[0] == 3:
            offset = int.from_bytes(content[1:5], 'big')
            length = int.from_bytes(content[5:7], 'big')
            self.send(frame(UPGRADE, bytes(content[:7]) + self.image[offset:offset + length]))
        elif content[0] == 4:
            self.image = None


def main():
    if len(sys.argv) != 2:
        sys.exit(__doc__)
    fd = os.open(sys.argv[1], os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd, termios.TCSANOW)
    module = Module(fd)
    while True:
        ready, _, _ = select.select([fd, sys.stdin], [], [])
        if fd in ready:
            module.received(os.read(fd, 4096))
        if sys.stdin in ready:
            line = sys.stdin.readline()
            if not line:
                break
            module.command(line)


if __name__ == '__main__':
    main()
