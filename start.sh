#!/usr/bin/env bash
# Starts the program with the instrument's stand-in (stubs/Instrument) on a socat pty pair.
# The program sees the instrument on a /dev/ttyUSB<N> link; the stand-in reads the operator's acts
# from the FIFO /tmp/instrument.in, so from another shell:
#   echo "place 85.3 62.0 90.5" > /tmp/instrument.in      (also: key, remove, quit)
# Builds what is missing first. Needs root (the link in /dev), mono, socat, and xvfb-run without $DISPLAY.
set -e
cd "$(dirname "$0")"
APP=src/bin/Debug/net48/GALROLOR.exe
INST=stubs/Instrument/bin/Debug/net48
FAR=/tmp/ttyInstrument FIFO=/tmp/instrument.in
[ -f $APP ] || dotnet build src/GALROLOR.csproj
[ -f $INST/Instrument.exe ] && [ -f $INST/ptymodem.so ] || dotnet build stubs/Instrument/Instrument.csproj

N=0; while [ -e /dev/ttyUSB$N ] || [ -L /dev/ttyUSB$N ]; do N=$((N+1)); done
PORT=/dev/ttyUSB$N
socat pty,raw,echo=0,link=$PORT pty,raw,echo=0,link=$FAR & SOCAT=$!
trap 'kill $INSTR $SOCAT 2>/dev/null; rm -f $FIFO' EXIT
while [ ! -e $PORT ] || [ ! -e $FAR ]; do kill -0 $SOCAT; sleep 0.1; done

rm -f $FIFO; mkfifo $FIFO
exec 3<>$FIFO       # held open here, so the stand-in's input does not end after each echo
mono $INST/Instrument.exe $FAR <$FIFO & INSTR=$!
echo "instrument on $PORT; type to it with: echo \"place 85.3 62.0 90.5\" > $FIFO   (key, remove, quit)"

# ptymodem.so lets Mono's SerialPort open a pty (see stubs/Instrument/ptymodem.c).
RUN="env LD_PRELOAD=$PWD/$INST/ptymodem.so MONO_IOMAP=all mono $APP"
if [ -z "$DISPLAY" ]; then xvfb-run -a $RUN; else $RUN; fi
