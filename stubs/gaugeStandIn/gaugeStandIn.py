#!/usr/bin/env python3
"""Stand-in gauge: a stand-in for a Hades memory gauge (device ID 208, or 177 with --device-id),
for running the program where no gauge is attached.

It makes a pseudo-terminal, sets it raw, links its slave as COM<n> in the given folder (the
program's working folder, where the serial port stand-in in stubs/SerialPort opens COM<n> as
./COM<n>) and answers the commands the program's genericMemoryTool and HadesTool send, framed and
checked as they build and check them:

  commands   FF FF 37 <type> <length, 2 bytes low first> <arguments> <XOR of 37.. >
             (the version request comes wrapped: ":EPC" <length BE> <format> <seq> <module BE>
             <function BE> <the legacy command above> <CRC16 Modbus, low byte first>)
  replies    an acknowledge 37 <type> 00 01 <XOR>, then 37 <type> 00 <n> <payload> <XOR>, n being
             the bytes after it; block and whole-EEPROM reads answer the acknowledge and then the
             bare data followed by its XOR.

  00 version (in :EPC)  device ID, model, firmware date (days since 1899-12-30, high byte first)
  01 null               02 sample (temperature, pressure, time from its own clock: in 1/100 s, or
                        in 2 s ticks when EEPROM byte 0x49, the time setting, is AB (slow mode))
  04 erase 64 KiB unit  08 format (erase all, rewrite the bad block tables; an echo, then
                        --format-replies sector replies, as HadesTool counts them)
  10 read line (64 B)   20 write line (64 B)   40 read block (8192 B)
  69 real-time clock test (echo, then pass)    96 bootloader (acknowledged, nothing else)
  BA read whole EEPROM  BB read EEPROM byte    BC write EEPROM byte

Flash (2 chips x sectors x 256 blocks x 8192 bytes, sectors from the model as HadesTool computes
them) and the 256-byte EEPROM are kept in the image file, flash first; a missing image is made
blank (all 0xFF, every chip's bad block table in block 0 saying all blocks good). What the program
writes is written through to the file, so it survives a restart. Replies the program does not take
(its port closed) are dropped after a second, as on a line with nobody listening.

A new image made with --job N holds one job of N samples logged a second apart from block 8
(HadesTool's first data block): the first block's header is '7' with bytes 5 to 7 at FF, as
HadesTool finds a job's start, and the samples are 8 bytes each (time in 1/100 s, pressure,
temperature, high byte first), computed as the live samples are.

Usage: python3 gaugeStandIn.py IMAGE [--folder DIR] [--port N] [--device-id 208|177]
       [--model M] [--firmware-date DAYS] [--format-replies K] [--job SAMPLES]
"""
import argparse
import math
import os
import select
import signal
import sys
import time
import tty

BLOCK_SIZE = 8192
BLOCKS_PER_SECTOR = 256
LINE_SIZE = 64
EEPROM_SIZE = 256
CHIPS = 2
DATA_START_BLOCK = 8  # HadesTool's first data block; the blocks before it hold the tool's own records
SAMPLE_SIZE = 8  # time (1/100 s, 2 bytes), pressure (3), temperature (3), high byte first
TIME_SETTING = 0x49  # EEPROM byte HadesTool writes: FF fast, AB slow
ERASE_UNIT = 8 * BLOCK_SIZE  # the erase command carries only the top two address bytes


def xor(data):
    x = 0
    for b in data:
        x ^= b
    return x


def crc16_modbus(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def frame(cmd_type, payload):
    """A 0x37 reply: byte 3 counts the payload and the XOR that follow it."""
    body = bytes([0x37, cmd_type, 0x00, len(payload) + 1]) + bytes(payload)
    return body + bytes([xor(body)])


def ack(cmd_type):
    return frame(cmd_type, b'')


class Gauge:
    def __init__(self, args):
        self.device_id = args.device_id
        self.model = args.model
        self.firmware_date = args.firmware_date
        self.format_replies = args.format_replies
        self.job_samples = args.job
        # As HadesTool: Round(2^model / 8192 / 256), rounding half to even, at least 1.
        self.sectors = max(1, int(round(2 ** self.model / BLOCK_SIZE / BLOCKS_PER_SECTOR)))
        self.chip_size = self.sectors * BLOCKS_PER_SECTOR * BLOCK_SIZE
        self.flash_size = CHIPS * self.chip_size
        self.start = time.monotonic()
        self.image_path = args.image
        size = self.flash_size + EEPROM_SIZE
        if not os.path.exists(self.image_path):
            image = self.blank_image()
            if self.job_samples:
                self.log_job(image, self.job_samples)
            with open(self.image_path, 'wb') as f:
                f.write(image)
        if os.path.getsize(self.image_path) != size:
            sys.exit('%s: %d bytes, but model %d needs %d (flash %d + EEPROM %d)'
                     % (self.image_path, os.path.getsize(self.image_path), self.model, size,
                        self.flash_size, EEPROM_SIZE))
        with open(self.image_path, 'rb') as f:
            self.image = bytearray(f.read())
        self.file = open(self.image_path, 'r+b')

    def blank_image(self):
        image = bytearray(b'\xff' * (self.flash_size + EEPROM_SIZE))
        for chip in range(CHIPS):
            image[chip * self.chip_size] = 0x88  # bad block table marker; all bits set: all good
        return image

    def log_job(self, image, count):
        """One job of count samples taken a second apart, as the gauge logs them: the first data
        block opens with '7' and bytes 5 to 7 at FF, each further block with a plain header."""
        per_block = (BLOCK_SIZE - 8) // SAMPLE_SIZE
        for i in range(count):
            block, slot = divmod(i, per_block)
            offset = (DATA_START_BLOCK + block) * BLOCK_SIZE
            if slot == 0:
                image[offset:offset + 8] = b'7\x00\x00\x00\x00\xff\xff\xff' if block == 0 else bytes(8)
            temperature, pressure, _ = self.counts(float(i))
            ticks = (i * 100) & 0xFFFF
            image[offset + 8 + slot * SAMPLE_SIZE:offset + 8 + (slot + 1) * SAMPLE_SIZE] = bytes(
                [ticks >> 8, ticks & 0xFF, pressure >> 16, (pressure >> 8) & 0xFF, pressure & 0xFE,
                 temperature >> 16, (temperature >> 8) & 0xFF, temperature & 0xFC])

    def counts(self, t):
        """Temperature and pressure counts drifting slowly with time t (seconds), and the time in 1/100 s."""
        temperature = int(0x600000 + 0x40000 * math.sin(t / 60.0)) & 0xFFFFFF
        pressure = int(0x400000 + 0x100000 * math.sin(t / 20.0)) & 0xFFFFFF
        return temperature, pressure, int(t * 100) & 0xFFFFFFFF

    def store(self, offset, data):
        self.image[offset:offset + len(data)] = data
        self.file.seek(offset)
        self.file.write(data)
        self.file.flush()

    def sample(self):
        """Live sample from the stand-in's clock: temperature and pressure counts drifting slowly."""
        temperature, pressure, ticks = self.counts(time.monotonic() - self.start)
        if self.image[self.flash_size + TIME_SETTING] == 0xAB:
            ticks //= 200  # slow mode counts 2 s ticks
        # HadesTool reads the time count from payload bytes 8, 7, 6, 9, lowest first.
        return bytes([(temperature >> 16) & 0xFF, (temperature >> 8) & 0xFF, temperature & 0xFF,
                      (pressure >> 16) & 0xFF, (pressure >> 8) & 0xFF, pressure & 0xFF,
                      (ticks >> 16) & 0xFF, (ticks >> 8) & 0xFF, ticks & 0xFF, (ticks >> 24) & 0xFF])

    def handle(self, cmd):
        """Answers one legacy command (FF FF 37 ... XOR). Returns [(delay seconds, bytes)]."""
        t = cmd[3]
        args = cmd[6:-1]
        address = (args[0] << 24 | args[1] << 16 | args[2] << 8 | args[3]) if len(args) >= 4 else 0
        if t == 0x00:  # version information
            return [(0, ack(t) + frame(t, bytes([self.device_id, self.model,
                                                 (self.firmware_date >> 8) & 0xFF, self.firmware_date & 0xFF])))]
        if t == 0x01:  # null
            return [(0, ack(t) + frame(t, b'\x00'))]
        if t == 0x02:  # sample data
            return [(0, ack(t) + frame(t, self.sample()))]
        if t == 0x04:  # erase the 64 KiB unit holding the address
            start = address - address % ERASE_UNIT
            if start + ERASE_UNIT > self.flash_size:
                return []
            self.store(start, b'\xff' * ERASE_UNIT)
            return [(0, ack(t) + frame(t, b'\xff'))]
        if t == 0x08:  # format: an echo, then one reply per sector once each is done
            self.store(0, bytes(self.blank_image()[:self.flash_size]))
            replies = [(0, ack(t) + frame(t, b'\x00'))]
            replies += [(1.5 if i == 0 else 0.3, frame(t, b'\xff')) for i in range(self.format_replies)]
            return replies
        if t == 0x10:  # read line
            if address + LINE_SIZE > self.flash_size:
                return []
            return [(0, ack(t) + frame(t, self.image[address:address + LINE_SIZE]))]
        if t == 0x20:  # write line: 64 data bytes follow the address and A8 55
            data = bytes(args[6:6 + LINE_SIZE])
            if address + LINE_SIZE > self.flash_size or len(data) != LINE_SIZE:
                return []
            self.store(address, data)
            return [(0, ack(t) + frame(t, b'\xff'))]
        if t == 0x40:  # read block: the data and its XOR, without a frame
            if address + BLOCK_SIZE > self.flash_size:
                return []
            data = bytes(self.image[address:address + BLOCK_SIZE])
            return [(0, ack(t) + data + bytes([xor(data)]))]
        if t == 0x69:  # real-time clock test: an echo, then the result a moment later
            return [(0, ack(t) + frame(t, b'\x00')), (1.0, frame(t, b'\xff'))]
        if t == 0x96:  # bootloader: acknowledged; the stand-in has no loader to go to
            return [(0, ack(t) + frame(t, b'\xff'))]
        if t == 0xBA:  # read the whole EEPROM: the data and its XOR, without a frame
            data = bytes(self.image[self.flash_size:])
            return [(0, ack(t) + data + bytes([xor(data)]))]
        if t == 0xBB:  # read EEPROM byte
            return [(0, ack(t) + frame(t, bytes([self.image[self.flash_size + args[0]]])))]
        if t == 0xBC:  # write EEPROM byte: address, A8 55, data
            self.store(self.flash_size + args[0], bytes([args[3]]))
            return [(0, ack(t) + frame(t, bytes([args[3]])))]
        return []


def take_command(buf):
    """Takes the first whole command out of buf. Returns (legacy command or None, consumed bytes).
    Bytes before a start, and commands whose checksum fails, are dropped, as a gauge ignores them."""
    while buf:
        legacy = buf.find(b'\xff\xff\x37')
        epc = buf.find(b':EPC')
        starts = [i for i in (legacy, epc) if i >= 0]
        if not starts:
            keep = 3  # a start may be split across reads
            return None, max(0, len(buf) - keep)
        start = min(starts)
        if start == epc:
            if len(buf) < epc + 6:
                return None, start
            total = 4 + (buf[epc + 4] << 8 | buf[epc + 5])
            if len(buf) < epc + total:
                return None, start
            packet = bytes(buf[epc + 4:epc + total])
            crc = crc16_modbus(packet[:-2])
            if packet[-2] == crc & 0xFF and packet[-1] == crc >> 8:
                return packet[8:-2], epc + total  # the legacy command it carries
            del buf[:epc + 4]
            continue
        if len(buf) < legacy + 6:
            return None, start
        total = 6 + (buf[legacy + 4] | buf[legacy + 5] << 8)
        if len(buf) < legacy + total:
            return None, start
        cmd = bytes(buf[legacy:legacy + total])
        if xor(cmd[2:-1]) == cmd[-1]:
            return cmd, legacy + total
        del buf[:legacy + 3]
    return None, 0


def main():
    parser = argparse.ArgumentParser(description='Stand-in Hades memory gauge on a pseudo-terminal.')
    parser.add_argument('image', help='flash and EEPROM image file (made blank if missing)')
    parser.add_argument('--folder', default='.', help="the program's working folder (default: here)")
    parser.add_argument('--port', type=int, default=3, help='COM number to link (default 3)')
    parser.add_argument('--device-id', type=int, default=208, choices=(177, 208))
    parser.add_argument('--model', type=int, default=21, help='log2 of the memory size (default 21: one sector)')
    parser.add_argument('--firmware-date', type=int, default=44392, help='days since 1899-12-30 (default 2021-07-15)')
    parser.add_argument('--format-replies', type=int, default=16, help='sector replies to a format (default 16)')
    parser.add_argument('--job', type=int, default=0, metavar='SAMPLES',
                        help='a new image holds one logged job of this many samples, a second apart (default none)')
    args = parser.parse_args()

    gauge = Gauge(args)
    master, slave = os.openpty()
    tty.setraw(slave)  # binary bytes pass unchanged, nothing is echoed
    link = os.path.join(args.folder, 'COM%d' % args.port)
    if os.path.islink(link):
        os.unlink(link)
    os.symlink(os.ttyname(slave), link)

    def stop(*_):
        if os.path.islink(link) and os.readlink(link) == os.ttyname(slave):
            os.unlink(link)
        sys.exit(0)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print('gauge stand-in: device ID %d, model %d, %s -> %s, image %s'
          % (gauge.device_id, gauge.model, link, os.ttyname(slave), args.image), flush=True)

    os.set_blocking(master, False)
    buf = bytearray()
    pending = []  # (due time, bytes) not yet sent
    out = bytearray()  # bytes due and not yet taken by the pseudo-terminal
    stalled = None  # since when out has not moved
    while True:
        now = time.monotonic()
        timeout = max(0.0, pending[0][0] - now) if pending else None
        if out:
            timeout = 0.05
        ready, writable, _ = select.select([master], [master] if out else [], [], timeout)
        if ready:
            try:
                buf += os.read(master, 65536)
            except BlockingIOError:
                pass
            while True:
                cmd, used = take_command(buf)
                del buf[:used]
                if cmd is None:
                    break
                due = max([time.monotonic()] + [p[0] for p in pending])
                try:
                    replies = gauge.handle(cmd)
                except IndexError:
                    replies = []  # a command too short for its type is ignored
                for delay, data in replies:
                    due += delay
                    pending.append((due, data))
        while pending and pending[0][0] <= time.monotonic():
            out += pending.pop(0)[1]
        if out:
            try:
                del out[:os.write(master, out)]
                stalled = None
            except BlockingIOError:
                # Nobody reads the port (the program has closed it): after a second the rest goes
                # nowhere, as on a serial line with no one listening.
                stalled = stalled or time.monotonic()
                if time.monotonic() - stalled > 1.0:
                    out.clear()
                    stalled = None

if __name__ == '__main__':
    main()
