/*
 * Stand-in for prnlib, the terminal printer's library, which only exists on the device. It is
 * not a printer: what it would print it appends as text to the file named by the environment
 * variable PRNLIB_OUT, or to standard output when that is unset. Each call returns a result code
 * of Def and keeps it for PRNGetLastError.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define PRN_NORMAL 0
#define PRN_NOTOPEN 1
#define PRN_ALREADY_OPEN 3
#define PRN_NOTFOUND 4
#define PRN_FILE_NOTEXIST 6
#define PRN_FILEFORMAT_ERROR 7
#define PRN_FILEOPEN_ERROR 8
#define PRN_PARAMETER_ERROR 9

typedef unsigned int DWORD;

static int opened;
static DWORD last_error;
static DWORD paper_width = 384;
static DWORD property[7] = { 0, 8, 8, 0, 0, 30, 0 };

static DWORD result(DWORD code) { return last_error = code; }

static FILE *paper(void)
{
    const char *path = getenv("PRNLIB_OUT");
    return path ? fopen(path, "a") : stdout;
}

static void done(FILE *out)
{
    if (out != stdout)
        fclose(out);
    else
        fflush(out);
}

/* Prints prefix and text as one line; a closed printer prints nothing and answers PRN_NOTOPEN. */
static DWORD print_line(const char *prefix, const char *text)
{
    if (!opened)
        return result(PRN_NOTOPEN);
    FILE *out = paper();
    if (out == NULL)
        return result(PRN_FILEOPEN_ERROR);
    fprintf(out, "%s%s\n", prefix, text);
    done(out);
    return result(PRN_NORMAL);
}

DWORD PRNOpen(void)
{
    if (opened)
        return result(PRN_ALREADY_OPEN);
    opened = 1;
    return result(PRN_NORMAL);
}

DWORD PRNClose(void)
{
    if (!opened)
        return result(PRN_NOTFOUND);
    opened = 0;
    return result(PRN_NORMAL);
}

DWORD PRNInitializePrinter(void) { return result(opened ? PRN_NORMAL : PRN_NOTOPEN); }
DWORD PRNCheckMarker(void) { return result(opened ? PRN_NORMAL : PRN_NOTOPEN); }
DWORD PRNGetStatus(void) { return result(opened ? 0 : PRN_NOTOPEN); }
DWORD PRNGetLastError(void) { return last_error; }
DWORD PRNPrintScreen(void) { return print_line("screen", ""); }

DWORD PRNPrintWindow(void *window)
{
    char handle[32];
    snprintf(handle, sizeof handle, "window %p", window);
    return print_line(handle, "");
}

DWORD PRNTextOut(DWORD length, const char *text)
{
    if (opened && (text == NULL || strlen(text) != length))
        return result(PRN_PARAMETER_ERROR);
    return print_line("", text);
}

DWORD PRNImageOut(DWORD width, DWORD height, DWORD feed, const unsigned char *image)
{
    if (!opened)
        return result(PRN_NOTOPEN);
    if (width == 0 || height == 0 || image == NULL)
        return result(PRN_PARAMETER_ERROR);
    FILE *out = paper();
    if (out == NULL)
        return result(PRN_FILEOPEN_ERROR);
    DWORD row = (width + 7) / 8;
    for (DWORD y = 0; y < height; y++) {
        for (DWORD x = 0; x < width; x++)
            fputc(image[y * row + x / 8] & (0x80 >> (x % 8)) ? '#' : '.', out);
        fputc('\n', out);
    }
    fprintf(out, "feed %u\n", feed);
    done(out);
    return result(PRN_NORMAL);
}

DWORD PRNBarcodeOut(DWORD code, DWORD height, DWORD check_digit, DWORD font, DWORD left_margin,
                    DWORD direction, DWORD length, const char *data)
{
    char line[160];
    if (opened && (data == NULL || strlen(data) != length))
        return result(PRN_PARAMETER_ERROR);
    snprintf(line, sizeof line, "barcode type %u height %u check %u font %u margin %u direction %u data ",
             code, height, check_digit, font, left_margin, direction);
    return print_line(line, data);
}

DWORD PRNBMPOut(const char *filename)
{
    unsigned char header[26];
    char line[64];
    if (!opened)
        return result(PRN_NOTOPEN);
    if (filename == NULL || access(filename, F_OK) != 0)
        return result(PRN_FILE_NOTEXIST);
    FILE *bmp = fopen(filename, "rb");
    if (bmp == NULL)
        return result(PRN_FILEOPEN_ERROR);
    size_t got = fread(header, 1, sizeof header, bmp);
    fclose(bmp);
    if (got < sizeof header || header[0] != 'B' || header[1] != 'M')
        return result(PRN_FILEFORMAT_ERROR);
    int width = header[18] | header[19] << 8 | header[20] << 16 | header[21] << 24;
    int height = header[22] | header[23] << 8 | header[24] << 16 | header[25] << 24;
    snprintf(line, sizeof line, "bitmap %d x %d ", width, height);
    return print_line(line, filename);
}

DWORD PRNSetPaperWidth(DWORD width)
{
    if (!opened)
        return result(PRN_NOTOPEN);
    if (width < 1 || width > 832)
        return result(PRN_PARAMETER_ERROR);
    paper_width = width;
    return result(PRN_NORMAL);
}

DWORD PRNGetPaperWidth(DWORD *width)
{
    if (!opened)
        return result(PRN_NOTOPEN);
    *width = paper_width;
    return result(PRN_NORMAL);
}

DWORD PRNSetPrinterProperty(DWORD paper_type, DWORD depth, DWORD speed, DWORD autoloading,
                            DWORD autoloading_length, DWORD preheat, DWORD continuation)
{
    if (!opened)
        return result(PRN_NOTOPEN);
    if (paper_type > 1 || depth < 1 || depth > 15 || speed < 1 || speed > 15 || preheat < 1 || preheat > 255)
        return result(PRN_PARAMETER_ERROR);
    DWORD given[7] = { paper_type, depth, speed, autoloading, autoloading_length, preheat, continuation };
    memcpy(property, given, sizeof property);
    return result(PRN_NORMAL);
}

DWORD PRNGetPrinterProperty(DWORD *paper_type, DWORD *depth, DWORD *speed, DWORD *autoloading,
                            DWORD *autoloading_length, DWORD *preheat, DWORD *continuation)
{
    if (!opened)
        return result(PRN_NOTOPEN);
    DWORD *out[7] = { paper_type, depth, speed, autoloading, autoloading_length, preheat, continuation };
    for (int i = 0; i < 7; i++)
        *out[i] = property[i];
    return result(PRN_NORMAL);
}
