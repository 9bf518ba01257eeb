/* Stand-in for the radio's USB serial adapter: a pseudo-terminal has no modem lines, so where the
 * kernel answers ENOTTY to the four modem-line requests that Mono's SerialPort makes on Open, this
 * preload library keeps the lines in one variable and answers from it. Everything else goes to
 * the real ioctl unchanged. Built and loaded by stubs/radio. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = dlsym(RTLD_NEXT, "ioctl");
    int rc = real(fd, request, arg);
    if (rc == -1 && errno == ENOTTY) {
        int *value = arg;
        switch (request) {
        case TIOCMGET: *value = lines; return 0;
        case TIOCMSET: lines = *value; return 0;
        case TIOCMBIS: lines |= *value; return 0;
        case TIOCMBIC: lines &= ~*value; return 0;
        }
    }
    return rc;
}
