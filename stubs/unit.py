#!/usr/bin/env python3
"""Stand-in for the alarm unit at the other end of the diagnostic cable (a device is not rebuilt).

It makes a pseudo-terminal, links it at the port path it is given, and answers the program's
requests from the unit's state in a JSON file, in the byte layouts of src/WiSafe2/_Cmd.cs:
identification, operational data, live data and the 256-byte EEPROM image (given as byte runs at
their addresses, zero elsewhere). Under Mono the program opens the pseudo-terminal only with
stubs/modemlines.so preloaded.

    python3 stubs/unit.py [--port /dev/ttyUSB0] [--state stubs/unit_state.json]
"""
import argparse
import json
import os
import signal
import sys
import tty

ACK, NACK = 70, 71
# Request id -> request length.
REQUESTS = {65: 1, 0x81: 1, 0x83: 1, 0x84: 1, 197: 7}


def little(value, size):
    return int(value).to_bytes(size, 'little')


def load(path):
    with open(path) as f:
        state = json.load(f)
    image = bytearray(256)
    for address, run in state['eeprom'].items():
        data = bytes.fromhex(run)
        start = int(address, 0)
        image[start:start + len(data)] = data
    return state, image


def answer(request, state, image):
    ident = little(int(state['device_id'], 0), 3)
    model = little(state['model'], 2)
    if request[0] == 65:  # CmdStatusReq -> CmdAlarmIdent
        firmware = state['firmware']
        return bytes([145]) + ident + model + bytes(
            [state['priority'], int(state['flags'], 0), firmware['minor'], firmware['major']])
    if request[0] == 0x81:  # CmdSendOppData -> CmdOppData
        op = state['operational']
        values = [op['reflection_threshold'], op['smoke_threshold'], op['temperature_reference'],
                  int(op['faults'], 0)]
        return bytes([0x94]) + b''.join(little(v, 2) for v in values)
    if request[0] == 0x83:  # CmdSendLiveData -> CmdLiveData
        live = state['live']
        return bytes([0x93]) + b''.join(little(v, 2) for v in live[:12]) + bytes([live[12]])
    if request[0] == 0x84:  # CmdStopLiveData
        return bytes([ACK])
    if request[0] == 197 and request[1:4] == ident and request[4:6] == model:  # CmdDoExtDigEeprom
        index = request[6]
        return bytes([198]) + ident + bytes([index]) + bytes(image[index:index + 4])
    return bytes([NACK])


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('--port', default='/dev/ttyUSB0')
    parser.add_argument('--state', default=os.path.join(os.path.dirname(__file__), 'unit_state.json'))
    args = parser.parse_args()
    state, image = load(args.state)

    # The slave end stays open here, so that the program can close and open the port again.
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.port):
        os.remove(args.port)
    os.symlink(os.ttyname(slave), args.port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print('unit on', args.port, flush=True)
    try:
        pending = b''
        while True:
            pending += os.read(master, 256)
            while pending:
                length = REQUESTS.get(pending[0])
                if length is None:
                    os.write(master, bytes([NACK]))
                    pending = pending[1:]
                    continue
                if len(pending) < length:
                    break
                os.write(master, answer(pending[:length], state, image))
                pending = pending[length:]
    finally:
        os.remove(args.port)


if __name__ == '__main__':
    try:
        main()
    except KeyboardInterrupt:
        pass
