/* Stand-in for the Microsoft Access ODBC driver, which this machine lacks. stubs/odbcinst.ini
   (written by the build) registers it under the Access driver's name. It is linked to Debian's
   SQLite ODBC driver, which answers every other ODBC call. This file takes the program's
   DBQ=path key as Database=path, with backslashes turned to slashes, and gives the length of a
   column's name in characters, as the driver manager reads it, not in UTF-8 bytes. */
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>

#define SQL_NTS (-3)

typedef short (*DriverConnect)(void *, void *, char *, short, char *, short, short *, unsigned short);
typedef short (*ColAttribute)(void *, unsigned short, unsigned short, void *, short, short *, long *);

static void *Next(const char *name)
{
    static void *driver;

    if (driver == NULL)
    {
        driver = dlopen(SQLITE_DRIVER, RTLD_NOW);
    }
    return dlsym(driver, name);
}

short SQLDriverConnect(void *dbc, void *window, char *in, short inLength, char *out, short outMax,
                       short *outLength, unsigned short completion)
{
    size_t length = inLength < 0 ? strlen(in) : (size_t)inLength;
    char *text = malloc(length + 8), *dbq, *c;
    short result;

    memcpy(text, in, length);
    text[length] = '\0';
    dbq = strstr(text, "DBQ=");
    if (dbq != NULL)
    {
        memmove(dbq + 9, dbq + 4, strlen(dbq + 4) + 1);
        memcpy(dbq, "Database=", 9);
        for (c = dbq + 9; *c != '\0' && *c != ';'; c++)
        {
            if (*c == '\\')
            {
                *c = '/';
            }
        }
    }
    result = ((DriverConnect)Next("SQLDriverConnect"))(dbc, window, text, SQL_NTS, out, outMax, outLength, completion);
    free(text);
    return result;
}

short SQLColAttribute(void *stmt, unsigned short column, unsigned short field, void *text, short textMax,
                      short *textLength, long *number)
{
    short result = ((ColAttribute)Next("SQLColAttribute"))(stmt, column, field, text, textMax, textLength, number);
    const unsigned char *c;
    short characters = 0;

    if ((result == 0 || result == 1) && text != NULL && textLength != NULL && textMax > 0
        && *textLength == (short)strnlen(text, textMax))
    {
        for (c = text; *c != '\0'; c++)
        {
            if ((*c & 0xc0) != 0x80)
            {
                characters++;
            }
        }
        *textLength = characters;
    }
    return result;
}
