/* Stand-in for a serial line's modem-control lines (DTR, RTS, CTS...). A pseudo-terminal has
 * none, and Mono's SerialPort reads and sets them when it opens a port, so it cannot open the
 * pseudo-terminal that the stand-in terminal listens on. Loaded with LD_PRELOAD, this answers
 * those requests on a pseudo-terminal as a line with all signals low; every other request goes
 * to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real(fd, request, arg);
    if (r == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET ||
                                       request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return r;
}
