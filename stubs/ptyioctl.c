/*
 * Stand-in for the modem-control lines of a serial adapter (LD_PRELOAD library).
 * A pseudo-terminal has no DTR/RTS lines and refuses TIOCMGET, TIOCMSET, TIOCMBIS
 * and TIOCMBIC with ENOTTY, which makes Mono's SerialPort.Open fail. This library
 * answers those four requests on a pseudo-terminal as if the lines were set; every
 * other call goes to the real ioctl unchanged.
 *   gcc -shared -fPIC -o libptyioctl.so ptyioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    struct termios tio;
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY && real_ioctl(fd, TCGETS, &tio) == 0) {
        switch (request) {
        case TIOCMGET: *(int *)arg = lines; return 0;
        case TIOCMSET: lines = *(int *)arg; return 0;
        case TIOCMBIS: lines |= *(int *)arg; return 0;
        case TIOCMBIC: lines &= ~*(int *)arg; return 0;
        }
    }
    return rc;
}
