/*
 * Stand-in for DirectClb, the handheld terminal's system library, which only exists on the
 * device. It is not the terminal: it keeps the terminal's settings in memory for the process,
 * checks the ranges that the wrappers leave to the native side, and answers as the device would.
 * Power off and soft reset have nothing to act on and only say on stderr what was asked.
 * BOOL is int here, 1 or 0.
 */
#include <stdio.h>
#include <string.h>

typedef int BOOL;
#define TRUE 1
#define FALSE 0

#define CLB_BUTTON_DEFAULT 0x0400
#define CLB_CPUMODE_LOW 0x0200
#define CLB_CPUMODE_HIGH 0x0400
#define LED_MODES 4
#define KEY_IDS 30
#define KEY_WORDS 7

static unsigned int bootable = CLB_BUTTON_DEFAULT;
static unsigned int wake_on;
static int off_key = -1, off_card = -1;
static BOOL power_off = TRUE, auto_power_off = TRUE;
static unsigned int indicator;
static int staged[LED_MODES];
static BOOL card_detect[2] = { TRUE, TRUE };
static BOOL fn_buttons, key_lock, rotate, user_key_state, reset_user_key_state;
static unsigned int input_change;
static unsigned int cpu_mode = CLB_CPUMODE_LOW;
static int user_keys[KEY_IDS][KEY_WORDS];
static BOOL user_key_set[KEY_IDS];

/* Default key codes by key id: up to three Windows virtual-key codes, 0 for none. */
static const unsigned char default_keys[KEY_IDS][3] = {
    [0x01] = { 0x25 },             /* LEFT: VK_LEFT */
    [0x02] = { 0x27 },             /* RIGHT: VK_RIGHT */
    [0x03] = { 0x6D },             /* HYPHEN: VK_SUBTRACT */
    [0x04] = { '7' }, [0x05] = { '4' }, [0x06] = { '1' }, [0x07] = { '0' },
    [0x08] = { '8' }, [0x09] = { '5' }, [0x0a] = { '2' },
    [0x0b] = { '0', '0', '0' },    /* 000 */
    [0x0c] = { '9' }, [0x0d] = { '6' }, [0x0e] = { '3' },
    [0x0f] = { 0x6E },             /* PERIOD: VK_DECIMAL */
    [0x10] = { 0x0C },             /* C: VK_CLEAR */
    [0x11] = { 0x08 },             /* BS: VK_BACK */
    [0x12] = { 0x0D },             /* ENT: VK_RETURN */
    [0x1c] = { 0x85 },             /* RTR: VK_F22 */
    [0x1d] = { 0x84 },             /* LTR: VK_F21 */
};

static BOOL valid_key(int id) { return id > 0 && id < KEY_IDS && default_keys[id][0] != 0; }
static BOOL in_range(int v, int lo, int hi) { return v >= lo && v <= hi; }
static BOOL valid_led(int time, int on, int off)
{
    return (time == -1 || in_range(time, 0, 90)) && in_range(on, -1, 10) && in_range(off, -1, 10);
}

BOOL CLBSetBootableButtons(unsigned int buttons) { bootable = buttons; return TRUE; }
BOOL CLBGetBootableButtons(unsigned int *buttons) { *buttons = bootable; return TRUE; }
BOOL CLBSetWakeOnModules(unsigned int modules) { wake_on = modules; return TRUE; }
BOOL CLBGetWakeOnModules(unsigned int *modules) { *modules = wake_on; return TRUE; }

BOOL CLBSetOffMaskTime(int key, int card)
{
    if (!(key == -1 || in_range(key, 5, 30)) || !(card == -1 || in_range(card, 0, 180)))
        return FALSE;
    off_key = key;
    off_card = card;
    return TRUE;
}

BOOL CLBGetOffMaskTime(int *key, int *card) { *key = off_key; *card = off_card; return TRUE; }

void CLBPowerOff(void) { fprintf(stderr, "DirectClb stand-in: power off requested\n"); }
BOOL CLBDisablePowerOff(void) { power_off = FALSE; return TRUE; }
BOOL CLBEnablePowerOff(void) { power_off = TRUE; return TRUE; }
BOOL CLBGetPowerOff(void) { return power_off; }
BOOL CLBAPODisable(void) { auto_power_off = FALSE; return TRUE; }
BOOL CLBAPOEnable(void) { auto_power_off = TRUE; return TRUE; }
BOOL CLBAPOGet(void) { return auto_power_off; }
void CLBSoftReset(void) { fprintf(stderr, "DirectClb stand-in: soft reset requested\n"); }

BOOL CLBSetIndicator(unsigned int mode, int time, int on, int off)
{
    if (!valid_led(time, on, off))
        return FALSE;
    indicator = mode;
    return TRUE;
}

unsigned int CLBGetIndicator(void) { return indicator; }
int CLBCheckCharger(unsigned int time_out) { (void)time_out; return 0; }

BOOL CLBCardDetectDisable(unsigned int socket)
{
    if (socket > 1)
        return FALSE;
    card_detect[socket] = FALSE;
    return TRUE;
}

BOOL CLBCardDetectEnable(unsigned int socket)
{
    if (socket > 1)
        return FALSE;
    card_detect[socket] = TRUE;
    return TRUE;
}

BOOL CLBCardDetectGet(unsigned int socket) { return socket <= 1 && card_detect[socket]; }

BOOL CLBSetFnButtons(BOOL on) { fn_buttons = on != 0; return TRUE; }
BOOL CLBGetFnButtons(void) { return fn_buttons; }

BOOL CLBSetInputChangeButtons(unsigned int mode)
{
    if (mode > 5)
        return FALSE;
    input_change = mode;
    return TRUE;
}

unsigned int CLBGetInputChangeButtons(void) { return input_change; }
BOOL CLBSetKeyLock(BOOL on) { key_lock = on != 0; return TRUE; }
BOOL CLBGetKeyLock(void) { return key_lock; }

BOOL CLBSetCPUMode(unsigned int mode)
{
    if (mode != CLB_CPUMODE_LOW && mode != CLB_CPUMODE_HIGH)
        return FALSE;
    cpu_mode = mode;
    return TRUE;
}

BOOL CLBGetCPUMode(unsigned int *mode) { *mode = cpu_mode; return TRUE; }
BOOL CLBSet180Rotate(BOOL on) { rotate = on != 0; return TRUE; }
BOOL CLBGet180Rotate(void) { return rotate; }

BOOL CLBGetDeviceIDCode(char *id) { id[0] = '5'; id[1] = '\0'; return TRUE; }
BOOL CLBGetUserIDCode(unsigned short *id) { *id = 0x0001; return TRUE; }

BOOL CLBPrepareLED(unsigned int mode, int time, int on, int off)
{
    if (mode >= LED_MODES || !valid_led(time, on, off))
        return FALSE;
    staged[mode] = TRUE;
    return TRUE;
}

BOOL CLBUpdateLED(unsigned int mode)
{
    if (mode >= LED_MODES || !staged[mode])
        return FALSE;
    indicator = mode;
    return TRUE;
}

BOOL CLBSetUserDefineKey(int id, const int *buf)
{
    if (!valid_key(id) || buf == NULL || buf[0] != id)
        return FALSE;
    memcpy(user_keys[id], buf, sizeof user_keys[id]);
    user_key_set[id] = TRUE;
    return TRUE;
}

BOOL CLBGetUserDefineKey(int id, int *buf)
{
    if (!valid_key(id) || !user_key_set[id] || buf == NULL)
        return FALSE;
    memcpy(buf, user_keys[id], sizeof user_keys[id]);
    return TRUE;
}

BOOL CLBDeleteUserDefineKey(int id)
{
    if (!valid_key(id))
        return FALSE;
    user_key_set[id] = FALSE;
    return TRUE;
}

BOOL CLBGetDefaultKey(int id, int *buf)
{
    if (!valid_key(id) || buf == NULL)
        return FALSE;
    int words[KEY_WORDS] = { id, 0, default_keys[id][0], default_keys[id][1], default_keys[id][2], 0, 0 };
    memcpy(buf, words, sizeof words);
    return TRUE;
}

BOOL CLBGetUserDefineKeyState(void) { return user_key_state; }
BOOL CLBSetUserDefineKeyState(BOOL on) { user_key_state = on != 0; return TRUE; }
BOOL CLBGetResetUserDefineKeyState(void) { return reset_user_key_state; }
BOOL CLBSetResetUserDefineKeyState(BOOL on) { reset_user_key_state = on != 0; return TRUE; }
