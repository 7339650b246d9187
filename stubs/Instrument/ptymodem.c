/*
 * Preloaded into mono (LD_PRELOAD) so that System.IO.Ports.SerialPort can open a pseudo-terminal,
 * the near end of the socat pair that stands in for the instrument's USB serial cable.
 * SerialPort.Open sets the DTR and RTS lines; a pty has no modem lines, the kernel answers those
 * ioctls with ENOTTY, and Mono 6.8 then fails the Open. Here a terminal without modem lines acts
 * as a cable whose lines are always up: reading them gives DTR|RTS|CTS|DSR|CD and setting them
 * succeeds. Every other ioctl, and these on a real serial port, go to the C library unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, req);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, req, arg);
    if (r == -1 && errno == ENOTTY &&
        (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC) && isatty(fd)) {
        if (req == TIOCMGET)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        r = 0;
    }
    return r;
}
