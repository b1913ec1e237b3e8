/* Stand-in for Windows' user32.dll: SystemParametersInfo with SPI_SETDESKWALLPAPER keeps
   the new wallpaper's full path in $HOME/.wallpaper, as Windows keeps it in the user's desktop settings. */
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>

#define SPI_SETDESKWALLPAPER 20

int SystemParametersInfo(unsigned int uiAction, unsigned int uiParam, const char *pvParam, unsigned int fWinIni)
{
    char path[PATH_MAX], file[PATH_MAX];
    FILE *f;

    if (uiAction != SPI_SETDESKWALLPAPER || realpath(pvParam, path) == NULL)
    {
        return 0;
    }
    snprintf(file, sizeof file, "%s/.wallpaper", getenv("HOME"));
    f = fopen(file, "w");
    if (f == NULL)
    {
        return 0;
    }
    fprintf(f, "%s\n", path);
    fclose(f);
    return 1;
}
