/* Stand-in for shlwapi.dll: StrCmpLogicalW, the natural order that src/ItemComparer.cs sorts
 * by. Strings are UTF-16 (the import is CharSet.Unicode). Runs of digits are compared by their
 * value ("a2" before "a10") and come before any other character; the rest is compared one
 * character at a time without regard to case. Returns -1, 0 or 1. */
#include <stdint.h>
#include <wctype.h>

typedef uint16_t wchar16;

static int is_digit(wchar16 c)
{
    return c >= '0' && c <= '9';
}

/* Compares the digit runs starting at *a and *b by value and moves both past their run. */
static int compare_numbers(const wchar16 **a, const wchar16 **b)
{
    const wchar16 *x = *a, *y = *b;
    int result = 0;
    while (*x == '0') x++;
    while (*y == '0') y++;
    for (; is_digit(*x) && is_digit(*y); x++, y++)
        if (result == 0 && *x != *y) result = *x < *y ? -1 : 1;
    /* The longer run (without leading zeros) is the larger number. */
    if (is_digit(*x)) result = 1;
    else if (is_digit(*y)) result = -1;
    while (is_digit(*x)) x++;
    while (is_digit(*y)) y++;
    *a = x;
    *b = y;
    return result;
}

int StrCmpLogicalW(const wchar16 *a, const wchar16 *b)
{
    if (!a || !b) return 0;
    while (*a) {
        if (!*b) return 1;
        if (is_digit(*a) && is_digit(*b)) {
            int result = compare_numbers(&a, &b);
            if (result) return result;
        } else if (is_digit(*a)) {
            return -1;
        } else if (is_digit(*b)) {
            return 1;
        } else {
            wint_t x = towlower(*a), y = towlower(*b);
            if (x != y) return x < y ? -1 : 1;
            a++;
            b++;
        }
    }
    return *b ? -1 : 0;
}
