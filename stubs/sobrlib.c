/*
 * Stand-in for sobrlib, the SOBR device's library, which only exists on the device. It is not
 * a link: what is sent comes back into its 255-byte receive buffer, as if the far end echoed it.
 * BOOL is int, 1 or 0.
 */
#include <string.h>

typedef int BOOL;
#define TRUE 1
#define FALSE 0

#define SOBR_OK 0x00000000u
#define SOBR_BUFF_OVERRUN 0x00000002u
#define SOBR_IO_ERROR 0x00000400u
#define SOBR_DATA_READING 0x10000000u
#define SOBR_BUFF_FULL 0x80000000u
#define RECV_NODATA 0x00
#define RECV_NORMAL 0x01
#define RECV_ERROR 0xFF
#define BUFFER_SIZE 255

static BOOL opened, notification;
static unsigned char buffer[BUFFER_SIZE];
static unsigned int waiting, flags;

BOOL SOBROpen(void *hwnd)
{
    (void)hwnd;
    opened = TRUE;
    notification = TRUE;
    waiting = 0;
    flags = SOBR_OK;
    return TRUE;
}

BOOL SOBRClose(void)
{
    if (!opened)
        return FALSE;
    opened = FALSE;
    return TRUE;
}

/* Echoes data into the receive buffer; what does not fit is dropped and flagged. */
static BOOL echo(const char *data)
{
    if (!opened || data == NULL)
        return FALSE;
    size_t length = strlen(data), room = BUFFER_SIZE - waiting;
    BOOL fits = length <= room;
    if (!fits) {
        length = room;
        flags |= SOBR_BUFF_OVERRUN;
    }
    memcpy(buffer + waiting, data, length);
    waiting += (unsigned int)length;
    return fits;
}

BOOL SOBR9650Send(const char *data) { return echo(data); }
BOOL SOBR9656Send(const char *data) { return echo(data); }

unsigned char SOBRReceive(unsigned char *data)
{
    if (!opened || data == NULL)
        return RECV_ERROR;
    if (waiting == 0)
        return RECV_NODATA;
    memcpy(data, buffer, waiting);
    data[waiting] = '\0';
    waiting = 0;
    return RECV_NORMAL;
}

unsigned int SOBRStatus(unsigned char *size)
{
    if (!opened)
        return SOBR_IO_ERROR;
    *size = (unsigned char)waiting;
    if (waiting == 0)
        return flags;
    return SOBR_DATA_READING | (waiting == BUFFER_SIZE ? SOBR_BUFF_FULL : 0) | flags;
}

BOOL SOBRClear(void)
{
    if (!opened)
        return FALSE;
    waiting = 0;
    flags = SOBR_OK;
    return TRUE;
}

BOOL SOBRSetEventNotification(BOOL enable)
{
    if (!opened)
        return FALSE;
    notification = enable != 0;
    return TRUE;
}

BOOL SOBRGetEventNotification(void) { return opened && notification; }
