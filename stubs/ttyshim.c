/*
 * Stand-in glue for the stand-in board: Mono's SerialPort sets the modem lines (DTR/RTS) when it
 * opens a port, and a pseudo-terminal has none, so the ioctl fails with ENOTTY and the open fails.
 * Loaded with LD_PRELOAD, this answers those modem-line requests with success (and no lines set)
 * and passes every other call through unchanged.
 * Build: gcc -shared -fPIC -o stubs/ttyshim.so stubs/ttyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY
        && (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET || request == TIOCMGET)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return result;
}
