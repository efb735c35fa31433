/*
 * Stand-in for a real serial port's modem lines, preloaded into Mono (LD_PRELOAD) on the
 * serial-line stand-in, a socat pty pair: Mono's SerialPort.Open sets DTR and RTS with the TIOCM
 * ioctls, which a pty refuses with ENOTTY. This lets just those four calls succeed (TIOCMGET
 * reports no line set); every other ioctl goes to the C library unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    rc = real(fd, request, arg);
    if (rc < 0 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET) *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return rc;
}
