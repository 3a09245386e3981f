/* Stand-in for the iOS native side of IOSHelper (the functions DllImport("__Internal") binds):
 * there is no WeChat SDK or pasteboard here. Login, share, pay and copy write what they were asked,
 * one line each, to the file named by IOS_NATIVE_LOG (stdout when it is not set); scheme info
 * returns the text of the setting IOS_SCHEME_INFO. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdarg.h>

static void record(const char *format, ...)
{
    const char *path = getenv("IOS_NATIVE_LOG");
    FILE *out = path ? fopen(path, "a") : stdout;
    va_list args;
    if (!out) return;
    va_start(args, format);
    vfprintf(out, format, args);
    va_end(args);
    fputc('\n', out);
    if (out == stdout) fflush(out); else fclose(out);
}

static const char *text(const char *s)
{
    return s ? s : "";
}

void callWeiXinLogin(void)
{
    record("login");
}

void callWeiXinShare(int type, const char *url, const char *title, const char *message, const char *imagePath, const char *extInfo)
{
    record("share %d|%s|%s|%s|%s|%s", type, text(url), text(title), text(message), text(imagePath), text(extInfo));
}

void callWeiXinPay(const char *payOrder)
{
    record("pay %s", text(payOrder));
}

void callCopyStr(const char *msg)
{
    record("copy %s", text(msg));
}

/* The caller frees the returned string, as .NET does with a returned char*. */
char *callGetSchemeInfo(void)
{
    return strdup(text(getenv("IOS_SCHEME_INFO")));
}
