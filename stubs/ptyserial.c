/*
 * Stand-in for a serial port's modem lines, for a pseudo-terminal used as a serial port.
 * Loaded with LD_PRELOAD, it lets the modem-line ioctls (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC)
 * succeed on a terminal that refuses them; TIOCMGET then reports no line set. Every other call,
 * and every ioctl that succeeds by itself, is left as it is. Mono's SerialPort.Open sets the RTS
 * line and fails on a pseudo-terminal without this.
 * Build: gcc -shared -fPIC -o stubs/ptyserial.so stubs/ptyserial.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;
    int saved;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        saved = errno;
        if (isatty(fd)) {
            if (request == TIOCMGET)
                *(int *)arg = 0;
            return 0;
        }
        errno = saved;
    }
    return result;
}
