/* Stand-in for the licence check library (RcLicense.dll). It refuses every licence: no user ID
   and password pass IsValidLicense, and no ID is a network licence ID. */
#include <ctype.h>

int IsValidLicense(const char *userid, const char *password, const char *username)
{
    return 0;
}

int IsNetworkLicenseUserID(const char *userid)
{
    return 0;
}

/* The class of a user ID is its two leading digits (40, 41, 50, 51 ...); 0 when it has none. */
int GetLicenseUserIDType(const char *userid)
{
    if (userid == 0 || !isdigit((unsigned char)userid[0]) || !isdigit((unsigned char)userid[1]))
        return 0;
    return (userid[0] - '0') * 10 + (userid[1] - '0');
}
