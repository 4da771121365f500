/* Stand-in support for the simulated tag: lets Mono's SerialPort open a pseudo-terminal.
 * Mono sets DTR/RTS with the modem-line ioctls, which a pty refuses with ENOTTY; only then, and only
 * for those four requests, this wrapper answers success (TIOCMGET reports the usual lines set).
 * On a pty, written bytes wait for the simulated tag to read them; a UART would have sent them already,
 * so flushing the output queue (on close or DiscardOutBuffer) leaves them to arrive. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    ret = real_ioctl(fd, request, arg);
    if (ret == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return ret;
}

int tcflush(int fd, int queue)
{
    static int (*real_tcflush)(int, int);
    const char *name = ttyname(fd);

    if (!real_tcflush)
        real_tcflush = (int (*)(int, int))dlsym(RTLD_NEXT, "tcflush");
    if (queue != TCIFLUSH && name && strncmp(name, "/dev/pts/", 9) == 0) {
        if (queue == TCOFLUSH)
            return 0;
        queue = TCIFLUSH;
    }
    return real_tcflush(fd, queue);
}
