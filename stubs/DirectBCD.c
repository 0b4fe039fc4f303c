/*
 * Working replacement for DirectBCD, the terminal's BCD arithmetic library, which can't be had
 * off the device. It does the arithmetic for real: values are unpacked into GMP rationals, the
 * operations are exact, and results are rounded to 25 significant digits and packed back.
 * log10 and pow go through C's double functions and keep 15 significant digits.
 *
 * Layout of a value (14 bytes, as WelbeTro.inCall writes it): byte 0 the exponent (signed);
 * byte 1 the first digit in the high nibble and the sign in the low one (0xF minus); bytes 2-13
 * 24 more digits, high nibble first. Value = +-d0.d1...d24 x 10^exponent.
 */
#include <gmp.h>
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define BCD_SIZE 14
#define DIGITS 25
#define BCD_PLUS 1
#define BCD_MINUS -1
#define BCD_PARAERR 1
#define BCD_OVERFLOW 13
#define BCD_MATHERR 14
#define BCD_DOMAIN 16
#define BCD_STRERR 32
#define BCD_VALUERR 33
#define R_UP 1
#define R_DOWN 2
#define R_4DOWN5UP 3

struct bcd_exception {
    int type;
    char *name;
    unsigned char *arg1;
    unsigned char *arg2;
};

static int accuracy = R_4DOWN5UP;

static void set_zero(unsigned char *b)
{
    memset(b, 0, BCD_SIZE);
    b[1] = 0x01;
}

/* r = 10^e */
static void pow10q(mpq_t r, long e)
{
    mpz_t p;
    mpz_init(p);
    mpz_ui_pow_ui(p, 10, (unsigned long)labs(e));
    if (e >= 0)
        mpq_set_z(r, p);
    else {
        mpq_set_ui(r, 1, 1);
        mpz_set(mpq_denref(r), p);
    }
    mpz_clear(p);
}

static void unpack(mpq_t q, const unsigned char *b)
{
    mpz_t m;
    mpq_t scale;
    mpz_init_set_ui(m, b[1] >> 4);
    for (int i = 2; i < BCD_SIZE; i++) {
        mpz_mul_ui(m, m, 10);
        mpz_add_ui(m, m, b[i] >> 4);
        mpz_mul_ui(m, m, 10);
        mpz_add_ui(m, m, b[i] & 0x0F);
    }
    mpq_init(scale);
    pow10q(scale, (signed char)b[0] - (DIGITS - 1));
    mpq_set_z(q, m);
    mpq_mul(q, q, scale);
    if ((b[1] & 0x0F) == 0x0F)
        mpq_neg(q, q);
    mpq_clear(scale);
    mpz_clear(m);
}

/* n = |q| rounded to an integer with mode (away from zero, toward zero, or half away). */
static void round_abs(mpz_t n, const mpq_t q, int mode)
{
    mpz_t r;
    mpz_init(r);
    mpz_abs(r, mpq_numref(q));
    mpz_fdiv_qr(n, r, r, mpq_denref(q));
    if (mpz_sgn(r) != 0) {
        if (mode == R_UP)
            mpz_add_ui(n, n, 1);
        else if (mode == R_4DOWN5UP) {
            mpz_mul_2exp(r, r, 1);
            if (mpz_cmp(r, mpq_denref(q)) >= 0)
                mpz_add_ui(n, n, 1);
        }
    }
    mpz_clear(r);
}

/* Rounds q to 25 significant digits with mode and packs it; an exponent past a signed byte
 * (BCD_OVERFLOW) leaves zero. */
static void pack(unsigned char *b, const mpq_t q, int mode)
{
    if (mpq_sgn(q) == 0) {
        set_zero(b);
        return;
    }
    mpq_t a, p;
    mpz_t n, limit;
    mpq_inits(a, p, NULL);
    mpz_inits(n, limit, NULL);
    mpq_abs(a, q);
    long e = (long)mpz_sizeinbase(mpq_numref(a), 10) - (long)mpz_sizeinbase(mpq_denref(a), 10);
    for (pow10q(p, e); mpq_cmp(a, p) < 0; pow10q(p, e))
        e--;
    for (pow10q(p, e + 1); mpq_cmp(a, p) >= 0; pow10q(p, e + 1))
        e++;
    pow10q(p, (DIGITS - 1) - e);
    mpq_mul(a, a, p);
    round_abs(n, a, mode);
    mpz_ui_pow_ui(limit, 10, DIGITS);
    if (mpz_cmp(n, limit) >= 0) {
        mpz_tdiv_q_ui(n, n, 10);
        e++;
    }
    if (e > 127 || e < -128)
        set_zero(b);
    else {
        char digits[DIGITS + 2];
        mpz_get_str(digits, 10, n);
        b[0] = (unsigned char)(signed char)e;
        b[1] = (unsigned char)((digits[0] - '0') << 4 | (mpq_sgn(q) < 0 ? 0x0F : 0x01));
        for (int i = 0; i < DIGITS - 1; i += 2)
            b[2 + i / 2] = (unsigned char)((digits[1 + i] - '0') << 4 | (digits[2 + i] - '0'));
    }
    mpq_clears(a, p, NULL);
    mpz_clears(n, limit, NULL);
}

typedef void (*mpq_op)(mpq_ptr, mpq_srcptr, mpq_srcptr);

static unsigned char *binary(mpq_op op, const unsigned char *x, const unsigned char *y, unsigned char *result)
{
    mpq_t a, b;
    mpq_inits(a, b, NULL);
    unpack(a, x);
    unpack(b, y);
    if (op == mpq_div && mpq_sgn(b) == 0)
        set_zero(result);
    else {
        op(a, a, b);
        pack(result, a, accuracy);
    }
    mpq_clears(a, b, NULL);
    return result;
}

unsigned char *bcd_add(const unsigned char *x, const unsigned char *y, unsigned char *r) { return binary(mpq_add, x, y, r); }
unsigned char *bcd_add2(const unsigned char *x, const unsigned char *y, unsigned char *r) { return binary(mpq_add, x, y, r); }
unsigned char *bcd_sub(const unsigned char *x, const unsigned char *y, unsigned char *r) { return binary(mpq_sub, x, y, r); }
unsigned char *bcd_sub2(const unsigned char *x, const unsigned char *y, unsigned char *r) { return binary(mpq_sub, x, y, r); }
unsigned char *bcd_mul(const unsigned char *x, const unsigned char *y, unsigned char *r) { return binary(mpq_mul, x, y, r); }
unsigned char *bcd_mul2(const unsigned char *x, const unsigned char *y, unsigned char *r) { return binary(mpq_mul, x, y, r); }
unsigned char *bcd_div(const unsigned char *x, const unsigned char *y, unsigned char *r) { return binary(mpq_div, x, y, r); }
unsigned char *bcd_div2(const unsigned char *x, const unsigned char *y, unsigned char *r) { return binary(mpq_div, x, y, r); }

/* Applies f (an exact step) to x and packs the outcome into r. */
static unsigned char *unary(void (*f)(mpq_t), const unsigned char *x, unsigned char *r)
{
    mpq_t a;
    mpq_init(a);
    unpack(a, x);
    f(a);
    pack(r, a, accuracy);
    mpq_clear(a);
    return r;
}

static void to_abs(mpq_t a) { mpq_abs(a, a); }

static void to_int(mpq_t a)
{
    mpz_tdiv_q(mpq_numref(a), mpq_numref(a), mpq_denref(a));
    mpz_set_ui(mpq_denref(a), 1);
}

static void to_frac(mpq_t a)
{
    mpz_tdiv_r(mpq_numref(a), mpq_numref(a), mpq_denref(a));
    mpq_canonicalize(a);
}

unsigned char *bcd_abs(const unsigned char *x, unsigned char *r) { return unary(to_abs, x, r); }
unsigned char *bcd_modfint(const unsigned char *x, unsigned char *r) { return unary(to_int, x, r); }
unsigned char *bcd_modflow(const unsigned char *x, unsigned char *r) { return unary(to_frac, x, r); }

unsigned char *bcd_mov(const unsigned char *src, unsigned char *dst)
{
    memmove(dst, src, BCD_SIZE);
    return dst;
}

int bcd_sign(const unsigned char *x)
{
    mpq_t a;
    mpq_init(a);
    unpack(a, x);
    int s = mpq_sgn(a) < 0 ? BCD_MINUS : BCD_PLUS;
    mpq_clear(a);
    return s;
}

/* Packs a double kept to 15 significant digits; a value that is not finite leaves zero. */
static void pack_double(unsigned char *r, double d)
{
    char text[32], digits[16];
    int exp, n = 0;
    if (!isfinite(d)) {
        set_zero(r);
        return;
    }
    snprintf(text, sizeof text, "%.14e", d);
    for (char *c = text; *c != 'e'; c++)
        if (*c >= '0' && *c <= '9')
            digits[n++] = *c;
    digits[n] = '\0';
    sscanf(strchr(text, 'e') + 1, "%d", &exp);
    mpq_t q, p;
    mpq_inits(q, p, NULL);
    mpz_set_str(mpq_numref(q), digits, 10);
    pow10q(p, exp - (n - 1));
    mpq_mul(q, q, p);
    if (d < 0)
        mpq_neg(q, q);
    pack(r, q, accuracy);
    mpq_clears(q, p, NULL);
}

unsigned char *bcd_log10(const unsigned char *x, unsigned char *r)
{
    mpq_t a;
    mpq_init(a);
    unpack(a, x);
    if (mpq_sgn(a) <= 0)
        set_zero(r);
    else
        pack_double(r, log10(mpq_get_d(a)));
    mpq_clear(a);
    return r;
}

unsigned char *bcd_pow(const unsigned char *x, const unsigned char *y, unsigned char *r)
{
    mpq_t a, b;
    mpq_inits(a, b, NULL);
    unpack(a, x);
    unpack(b, y);
    if (mpq_sgn(a) < 0 && mpz_cmp_ui(mpq_denref(b), 1) != 0)
        set_zero(r);
    else
        pack_double(r, pow(mpq_get_d(a), mpq_get_d(b)));
    mpq_clears(a, b, NULL);
    return r;
}

void bcd_accuracy(int mode)
{
    if (mode == R_UP || mode == R_DOWN || mode == R_4DOWN5UP)
        accuracy = mode;
}

unsigned char *bcd_round(unsigned char *x, int keta, int mode)
{
    mpq_t a, p;
    mpz_t n;
    mpq_inits(a, p, NULL);
    mpz_init(n);
    unpack(a, x);
    int negative = mpq_sgn(a) < 0;
    pow10q(p, keta);
    mpq_mul(a, a, p);
    round_abs(n, a, mode);
    mpq_set_z(a, n);
    mpq_div(a, a, p);
    if (negative)
        mpq_neg(a, a);
    pack(x, a, accuracy);
    mpq_clears(a, p, NULL);
    mpz_clear(n);
    return x;
}

void bcd_atobcd(const char *str, unsigned char *result)
{
    const char *c = str;
    int negative = 0, fraction = 0, whole = 0, point = 0;
    mpq_t q, p;
    if (*c == '+' || *c == '-')
        negative = *c++ == '-';
    mpq_inits(q, p, NULL);
    for (; *c; c++) {
        if (*c == '.' && !point && whole > 0)
            point = 1;
        else if (*c >= '0' && *c <= '9') {
            mpz_mul_ui(mpq_numref(q), mpq_numref(q), 10);
            mpz_add_ui(mpq_numref(q), mpq_numref(q), (unsigned long)(*c - '0'));
            if (point)
                fraction++;
            else
                whole++;
        } else
            break;
    }
    if (*c != '\0' || whole == 0 || (point && fraction == 0))
        set_zero(result);
    else {
        pow10q(p, -fraction);
        mpq_mul(q, q, p);
        if (negative)
            mpq_neg(q, q);
        pack(result, q, accuracy);
    }
    mpq_clears(q, p, NULL);
}

void bcd_bcdtoa(const unsigned char *x, char *buf, int size)
{
    unsigned char b[BCD_SIZE];
    char digits[DIGITS + 1], text[64];
    mpq_t a;
    mpq_init(a);
    unpack(a, x);
    pack(b, a, accuracy);
    mpq_clear(a);
    int n = 0, len = 0, e = (signed char)b[0];
    digits[n++] = (char)('0' + (b[1] >> 4));
    for (int i = 2; i < BCD_SIZE; i++) {
        digits[n++] = (char)('0' + (b[i] >> 4));
        digits[n++] = (char)('0' + (b[i] & 0x0F));
    }
    while (n > 1 && digits[n - 1] == '0')
        n--;
    if ((b[1] & 0x0F) == 0x0F)
        text[len++] = '-';
    if (e >= -5 && e <= DIGITS - 1) {
        if (e < 0) {
            len += sprintf(text + len, "0.%.*s", -e - 1, "00000");
            for (int i = 0; i < n; i++)
                text[len++] = digits[i];
        } else {
            for (int i = 0; i <= e; i++)
                text[len++] = i < n ? digits[i] : '0';
            if (n > e + 1) {
                text[len++] = '.';
                for (int i = e + 1; i < n; i++)
                    text[len++] = digits[i];
            }
        }
        text[len] = '\0';
    } else {
        text[len++] = digits[0];
        if (n > 1) {
            text[len++] = '.';
            for (int i = 1; i < n; i++)
                text[len++] = digits[i];
        }
        sprintf(text + len, "E%c%02d", e < 0 ? '-' : '+', abs(e));
    }
    len = (int)strlen(text);
    if (size < 0)
        size = 0;
    if (len > size)
        len = size;
    memcpy(buf, text, (size_t)len);
    buf[len] = '\0';
}

int bcd_matherr(struct bcd_exception *e)
{
    switch (e->type) {
    case BCD_PARAERR: case BCD_OVERFLOW: case BCD_MATHERR:
    case BCD_DOMAIN: case BCD_STRERR: case BCD_VALUERR:
        if (e->arg1 != NULL)
            set_zero(e->arg1);
        return 1;
    default:
        return 0;
    }
}
