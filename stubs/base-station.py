#!/usr/bin/env python3
"""Stand-in for the wireless timing base station, so the program can be started without one.

Listens on 127.0.0.1 at the port given (default 5500). Once the program connects (through the
FTDI stand-in, with BASE_STATION=127.0.0.1:PORT), it sends a base status frame once a second,
Reset state on channel 3 with firmware text "STAND", and prints in hex every byte the program sends.

A frame is 11 bytes: STX with the command in its low bits, the device id (0 for the base), eight
data bytes below 0x80, and the 7-bit sum of the first ten bytes.
"""
import socket
import sys
import threading
import time

RESET = 0x02
CHANNEL = 3
FIRMWARE = b"STAND"


def base_frame(state, channel, lane_zero, firmware):
    data = [0x80 | state, 0, (channel & 0x0F) | (0 if lane_zero else 0x10)]
    data += list(firmware[:5]) + [0, 0]
    return bytes(data + [sum(data) & 0x7F])


def print_received(conn):
    while True:
        data = conn.recv(1024)
        if not data:
            return
        print("received", data.hex(" "), flush=True)


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 5500
    server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(("127.0.0.1", port))
    server.listen(1)
    print("base station stand-in listening on 127.0.0.1:%d" % port, flush=True)
    while True:
        conn, _ = server.accept()
        print("program connected", flush=True)
        threading.Thread(target=print_received, args=(conn,), daemon=True).start()
        try:
            while True:
                conn.sendall(base_frame(RESET, CHANNEL, False, FIRMWARE))
                time.sleep(1)
        except OSError:
            print("program disconnected", flush=True)
            conn.close()


if __name__ == "__main__":
    main()
