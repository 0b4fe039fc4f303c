/*
 * Stand-in for MCRLib, the magnetic card reader's library, which only exists on the device.
 * It is not a reader: the swiped card is the text file named by the environment variable
 * MCR_CARD, with lines "ISO1=...", "ISO2=..." and "JIS2=..." (ISO3 shares ISO1's value). No
 * variable, no file or no line for a track means no data on that track. BOOL is int, 1 or 0.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int BOOL;
#define TRUE 1
#define FALSE 0

#define MCR_NO_DATA 0x00000000u
#define MCR_DATA_SUCCESS 0x00000001u
#define MCR_DATA_ERROR 0xFFFFFFFFu
#define TRACK_LINE 512

enum { JIS2, ISO1, ISO2, TRACKS };

/* Tracks read for each MCRSelectTrack value, as bits of 1 << JIS2, ISO1, ISO2. */
static const unsigned int selections[] = {
    7,                           /* ALL_TRACK */
    1 << ISO1,                   /* ISO1_TRACK, ISO3_TRACK */
    1 << ISO2,                   /* ISO2_TRACK */
    1 << JIS2,                   /* JIS2_TRACK */
    1 << ISO1 | 1 << ISO2,       /* ISO1_ISO2_TRACK, ISO3_ISO2_TRACK */
    1 << ISO1 | 1 << JIS2,       /* ISO1_JIS2_TRACK, ISO3_JIS2_TRACK */
    1 << ISO2 | 1 << JIS2,       /* ISO2_JIS2_TRACK */
};

static BOOL opened, notification;
static unsigned int selected, last_status, auto_power_off;

/* Reads the card's line for a track into text; FALSE when the card has none. */
static BOOL card_track(int track, char *text)
{
    static const char *names[TRACKS] = { "JIS2=", "ISO1=", "ISO2=" };
    const char *path = getenv("MCR_CARD");
    FILE *card = path ? fopen(path, "r") : NULL;
    BOOL found = FALSE;
    if (card == NULL)
        return FALSE;
    while (!found && fgets(text, TRACK_LINE, card)) {
        if (strncmp(text, names[track], 5) == 0) {
            memmove(text, text + 5, strlen(text + 5) + 1);
            text[strcspn(text, "\r\n")] = '\0';
            found = TRUE;
        }
    }
    fclose(card);
    return found;
}

BOOL MCROpen(void *hWnd)
{
    (void)hWnd;
    opened = TRUE;
    selected = 0; /* ALL_TRACK, the preset */
    last_status = MCR_NO_DATA;
    return TRUE;
}

BOOL MCRClose(void)
{
    if (!opened)
        return FALSE;
    opened = FALSE;
    return TRUE;
}

BOOL MCRRead(char *dataJIS2, char *dataISO1, char *dataISO2, void *dataReserved,
             unsigned int *statusJIS2, unsigned int *statusISO1, unsigned int *statusISO2, void *statusReserved)
{
    char *data[TRACKS] = { dataJIS2, dataISO1, dataISO2 };
    unsigned int *status[TRACKS] = { statusJIS2, statusISO1, statusISO2 };
    char text[TRACK_LINE];
    BOOL read = FALSE;
    (void)dataReserved;
    (void)statusReserved;
    if (!opened)
        return FALSE;
    last_status = MCR_NO_DATA;
    for (int track = 0; track < TRACKS; track++) {
        if (!(selections[selected] & 1u << track) || data[track] == NULL || status[track] == NULL)
            continue;
        if (card_track(track, text)) {
            strcpy(data[track], text);
            *status[track] = MCR_DATA_SUCCESS;
            read = TRUE;
        } else
            *status[track] = MCR_NO_DATA;
        last_status |= *status[track];
    }
    return read;
}

BOOL MCRSelectTrack(unsigned int track)
{
    if (!opened || track >= sizeof selections / sizeof selections[0])
        return FALSE;
    selected = track;
    return TRUE;
}

BOOL MCRSetEventNotification(BOOL enable)
{
    if (!opened)
        return FALSE;
    notification = enable != 0;
    return TRUE;
}

BOOL MCRGetEventNotification(void) { return opened && notification; }
unsigned int MCRGetStatus(void) { return opened ? last_status : MCR_DATA_ERROR; }

BOOL MCRSetAutoPowerOff(unsigned int time)
{
    if (!opened)
        return FALSE;
    auto_power_off = time;
    return TRUE;
}

void MCRGetAutoPowerOff(unsigned int *time)
{
    if (opened)
        *time = auto_power_off;
}

void MCRResume(void) {}
BOOL MCRDummyInterrupt(void) { return opened; }
