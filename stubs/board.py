#!/usr/bin/env python3
"""Stand-in for the smart-car board on PrileRex's serial line (a device that is not here).

It makes a pseudo-terminal and prints its path on the first line: type that path into
serialCtrl's Port box (Mono opens it with stubs/ttyshim.so preloaded). It then writes the frames
it is told to on standard input, one command a line, and prints every command frame that
PrileRex sends it (ff 55 aa 77 type data checksum).

Each frame ends with the byte sum of all its bytes modulo 256, as serialCtrl checks.
  scope V1 V2 ...     scope frame: fb 6d 25, each value a big-endian int16
  road B1 B2 ...      camera road frame: fc 08 cf, the line positions as bytes
  image W H           camera image W x H, pixel (x, y) = (x + 2y) % 250: the first line carries
                      ff fe ff fe before its pixels, every line ends with fe fe
  ccd ID B1 B2 ...    CCD frame: fc 07 cf, the sensor id, its pixels as bytes
  mag V1 V2 ...       MAG frame: fa 37 (250 55), each value a big-endian int16
  mag2 V1 V2 ...      second MAG frame: fb 38 (251 56), each value a big-endian int16
  raw HEX ...         these bytes as they are
--scope N sends N-channel scope frames of sine values twenty times a second until it is stopped.
"""
import math
import os
import sys
import threading
import time
import tty


def frame(head, body):
    data = bytes(head) + bytes(body)
    return data + bytes([sum(data) % 256])


def int16s(values):
    return b''.join((int(v) & 0xffff).to_bytes(2, 'big') for v in values)


def image(width, height):
    rows = [bytes((x + 2 * y) % 250 for x in range(width)) + b'\xfe\xfe' for y in range(height)]
    return b'\xff\xfe\xff\xfe' + b''.join(rows)


def encode(words):
    name, args = words[0], words[1:]
    if name == 'scope':
        return frame([0xfb, 0x6d, 0x25], int16s(args))
    if name == 'road':
        return frame([0xfc, 0x08, 0xcf], [int(b) for b in args])
    if name == 'image':
        return image(int(args[0]), int(args[1]))
    if name == 'ccd':
        return frame([0xfc, 0x07, 0xcf], [int(b) for b in args])
    if name == 'mag':
        return frame([250, 55], int16s(args))
    if name == 'mag2':
        return frame([251, 56], int16s(args))
    if name == 'raw':
        return bytes.fromhex(''.join(args))
    raise ValueError('unknown command ' + name)


def read_commands(master):
    """Prints each command frame that arrives: ff 55 aa 77, type, data, checksum."""
    received = b''
    while True:
        try:
            received += os.read(master, 1024)
        except OSError:
            time.sleep(0.05)
            continue
        start = received.find(b'\xff\x55\xaa\x77')
        while start != -1 and len(received) >= start + 7:
            cmd = received[start:start + 7]
            ok = sum(cmd[:6]) % 256 == cmd[6]
            print('command type=%d data=%d %s' % (cmd[4], cmd[5], 'ok' if ok else 'bad checksum'), flush=True)
            received = received[start + 7:]
            start = received.find(b'\xff\x55\xaa\x77')


def send_scope(master, lock, channels):
    phase = 0.0
    while True:
        values = [round(1000 * (i + 1) * math.sin(phase + i * 0.3)) for i in range(channels)]
        with lock:
            os.write(master, frame([0xfb, 0x6d, 0x25], int16s(values)))
        phase += 0.1
        time.sleep(0.05)


def main():
    master, slave = os.openpty()
    tty.setraw(slave)
    print(os.ttyname(slave), flush=True)
    lock = threading.Lock()
    threading.Thread(target=read_commands, args=(master,), daemon=True).start()
    sender = None
    if len(sys.argv) == 3 and sys.argv[1] == '--scope':
        sender = threading.Thread(target=send_scope, args=(master, lock, int(sys.argv[2])), daemon=True)
        sender.start()
    for line in sys.stdin:
        if line.split():
            try:
                data = encode(line.split())
            except (ValueError, IndexError) as error:
                print('error: %s' % error, flush=True)
                continue
            with lock:
                os.write(master, data)
            print('sent ' + line.split()[0], flush=True)
    if sender:
        sender.join()


if __name__ == '__main__':
    main()
