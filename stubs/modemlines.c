/*
 * Stand-in for a serial port's modem lines (RTS, DTR, CTS...), for Linux only.
 *
 * Mono's SerialPort.Open sets RTS and DTR with TIOCMSET, and a pseudo terminal (the socat
 * cable that stands in for the USB serial adapter) refuses that ioctl with "Inappropriate
 * ioctl for device". Loaded with LD_PRELOAD, this library answers TIOCMGET, TIOCMSET,
 * TIOCMBIS and TIOCMBIC on a pseudo terminal itself, keeping the lines in one variable, so
 * Open works unchanged. Every other call goes to the real ioctl.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int lines;

/* Unix98 pseudo terminal slaves have the major numbers 136 to 143. */
static int is_pty(int fd)
{
    struct stat st;
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    va_start(args, request);
    int *arg = va_arg(args, int *);
    va_end(args);
    if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) && is_pty(fd)) {
        if (request == TIOCMGET)
            *arg = lines;
        else if (request == TIOCMSET)
            lines = *arg;
        else if (request == TIOCMBIS)
            lines |= *arg;
        else
            lines &= ~*arg;
        return 0;
    }
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    return real_ioctl(fd, request, arg);
}
