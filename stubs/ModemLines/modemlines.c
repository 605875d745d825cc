/* Stand-in for a serial line's modem lines, preloaded (LD_PRELOAD) into the program. A pty, such
 * as socat's, has no modem lines: the ioctls that read or set them (TIOCMGET, TIOCMSET, TIOCMBIS,
 * TIOCMBIC) answer ENOTTY there, and Mono's SerialPort.Open fails on that. Here they succeed on
 * a terminal, and the lines read as none set. Every other call goes to the C library unchanged.
 * Build: gcc -shared -fPIC -o modemlines.so modemlines.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*next)(int, unsigned long, ...);
	va_list args;
	va_start(args, request);
	void *arg = va_arg(args, void *);
	va_end(args);
	if (!next)
		next = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	int result = next(fd, request, arg);
	int modem = request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC;
	if (result == -1 && errno == ENOTTY && modem && isatty(fd))
	{
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return result;
}
