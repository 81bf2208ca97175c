/* LD_PRELOAD shim for Mono SerialPort on pseudo-terminals:
   1) modem-control ioctls succeed on ptys instead of failing with ENOTTY;
   2) if FAKEMODEM_EXCLUSIVE is set, a character device opened with O_NOCTTY cannot be opened
      again by the same process until the first handle is closed (EBUSY), as on Windows. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <stdarg.h>
#include <stdlib.h>
#include <pthread.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <termios.h>
#include <unistd.h>

#define MAXFD 4096
static dev_t held[MAXFD];
static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static int fake_bits = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

int ioctl(int fd, unsigned long req, ...) {
    static int (*real)(int, unsigned long, ...);
    va_list ap; va_start(ap, req); void *arg = va_arg(ap, void *); va_end(ap);
    if (!real) real = dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && (errno == ENOTTY || errno == EINVAL)) {
        switch (req) {
        case TIOCMGET: if (arg) *(int *)arg = fake_bits; return 0;
        case TIOCMSET: if (arg) fake_bits = *(int *)arg; return 0;
        case TIOCMBIS: if (arg) fake_bits |= *(int *)arg; return 0;
        case TIOCMBIC: if (arg) fake_bits &= ~*(int *)arg; return 0;
        }
    }
    return r;
}

static int track(int fd, int flags) {
    if (fd < 0 || fd >= MAXFD || !(flags & O_NOCTTY) || !getenv("FAKEMODEM_EXCLUSIVE")) return fd;
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode)) return fd;
    pthread_mutex_lock(&mu);
    for (int i = 0; i < MAXFD; i++)
        if (held[i] == st.st_rdev && i != fd) {
            pthread_mutex_unlock(&mu);
            static int (*real_close)(int); if (!real_close) real_close = dlsym(RTLD_NEXT, "close");
            real_close(fd); errno = EBUSY; return -1;
        }
    held[fd] = st.st_rdev;
    pthread_mutex_unlock(&mu);
    return fd;
}
int open(const char *p, int flags, ...) {
    static int (*real)(const char *, int, ...); if (!real) real = dlsym(RTLD_NEXT, "open");
    mode_t m = 0; if (flags & O_CREAT) { va_list ap; va_start(ap, flags); m = va_arg(ap, int); va_end(ap); }
    return track(real(p, flags, m), flags);
}
int open64(const char *p, int flags, ...) {
    static int (*real)(const char *, int, ...); if (!real) real = dlsym(RTLD_NEXT, "open64");
    mode_t m = 0; if (flags & O_CREAT) { va_list ap; va_start(ap, flags); m = va_arg(ap, int); va_end(ap); }
    return track(real(p, flags, m), flags);
}
int close(int fd) {
    static int (*real)(int); if (!real) real = dlsym(RTLD_NEXT, "close");
    if (fd >= 0 && fd < MAXFD) { pthread_mutex_lock(&mu); held[fd] = 0; pthread_mutex_unlock(&mu); }
    return real(fd);
}
