/*
 * Stand-in for a USB serial cable's modem lines (DTR, RTS, CTS, ...): a pseudo-terminal has none,
 * so Mono's SerialPort fails to open one. Preloaded (LD_PRELOAD) where the program talks to the
 * stand-in unit, it answers the four modem-line requests as done and hands every other ioctl on.
 * Build: gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next)(int, unsigned long, void *);
    va_list args;
    void *arg;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (request == TIOCMGET) {
        *(int *)arg = 0;
        return 0;
    }
    if (request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
        return 0;
    if (!next)
        next = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    return next(fd, request, arg);
}
