/* Stand-in support for the grader-server and scanner stand-in: a preload library for Mono.
 * Mono's SerialPort sets and reads the modem lines (DTR, RTS, CTS...) with ioctl calls that a
 * pseudo-terminal does not have. On a pseudo-terminal this shim answers them as a serial port
 * with every line up would; every other call goes to the real ioctl.
 * Built with: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <stdlib.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

static int is_pty(int fd)
{
    char *name = ptsname(fd);           /* a master end */
    if (name) return 1;
    char path[64], link[256];
    int n;
    snprintf(path, sizeof path, "/proc/self/fd/%d", fd);
    n = readlink(path, link, sizeof link - 1);
    if (n <= 0) return 0;
    link[n] = 0;
    return strncmp(link, "/dev/pts/", 9) == 0;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = dlsym(RTLD_NEXT, "ioctl");
    if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) && is_pty(fd)) {
        if (request == TIOCMGET && arg) *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return real_ioctl(fd, request, arg);
}
