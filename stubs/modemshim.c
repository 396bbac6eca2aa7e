/* Stand-in for the modem lines (RTS/DTR) of a real serial port: a pseudo-terminal has none.
   LD_PRELOAD library: ioctl calls go to the real ioctl; when a modem-line request (TIOCMGET,
   TIOCMSET, TIOCMBIS, TIOCMBIC) fails with ENOTTY it succeeds instead (TIOCMGET reads 0), so
   Mono's SerialPort can open a socat pty.
   Build: gcc -shared -fPIC -o stubs/bin/modemshim.so stubs/modemshim.c -ldl */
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
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real(fd, request, arg);
    if (r == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET
            || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}
