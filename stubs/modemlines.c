/*
 * STAND-IN for the modem lines of a serial port, for running the program over a
 * pseudo-terminal (socat) joined to the unit stand-in. A pty has no modem lines,
 * so Mono's SerialPort fails to open it ("Inappropriate ioctl for device").
 * Loaded with LD_PRELOAD, this answers the modem-line ioctls (TIOCMBIS, TIOCMBIC,
 * TIOCMGET, TIOCMSET) that the line refuses, keeping the line state in memory.
 * Build: gcc -shared -fPIC -o modemlines.so modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_bits = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...) = 0;
    va_list ap;
    void *arg;
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    ret = real_ioctl(fd, request, arg);
    if (ret == 0 || errno != ENOTTY)
        return ret;

    switch (request)
    {
    case TIOCMGET:
        *(int *)arg = modem_bits;
        return 0;
    case TIOCMSET:
        modem_bits = *(int *)arg;
        return 0;
    case TIOCMBIS:
        modem_bits |= *(int *)arg;
        return 0;
    case TIOCMBIC:
        modem_bits &= ~*(int *)arg;
        return 0;
    }
    return ret;
}
