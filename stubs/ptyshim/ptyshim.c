/* Stands in for the modem-control lines of a real serial port on a pseudo terminal (socat pty pair).
 * Mono's SerialPort.Open() sets DTR/RTS with ioctl(TIOCMGET/TIOCMSET), which a Linux pty refuses
 * ("Inappropriate ioctl for device"), so the programs cannot open a pty as their COM port.
 * Preloaded, this lets those four ioctls succeed on a pty (lines read as set) and passes everything else on.
 *   gcc -shared -fPIC -O2 -o libptyshim.so ptyshim.c -ldl
 *   LD_PRELOAD=$PWD/libptyshim.so MONO_IOMAP=all xvfb-run -a mono 001_dcsconfigurator/bin/Debug/net48/dcs_configurator.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r < 0 && (ENOTTY == errno || EINVAL == errno)
        && (TIOCMGET == req || TIOCMSET == req || TIOCMBIS == req || TIOCMBIC == req)) {
        if (TIOCMGET == req && arg)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR;
        return 0;
    }
    return r;
}
