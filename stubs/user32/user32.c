/* Stand-in for the Windows desktop's user32.dll, which Mono lacks: PhotoSun13.exe.config maps
 * "user32.dll" to this library (Mono dllmap). SystemParametersInfo(SPI_SETDESKWALLPAPER, ...)
 * records the wallpaper path it is given in the file named by USER32_WALLPAPER_LOG, else in
 * $HOME/.photosun-wallpaper; any other action is refused, as it does nothing here. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SPI_SETDESKWALLPAPER 20

int SystemParametersInfo(int uAction, int uParam, const char *lpvParam, int fuWinIni)
{
    char path[4096];
    const char *log = getenv("USER32_WALLPAPER_LOG");
    FILE *f;
    if (uAction != SPI_SETDESKWALLPAPER || lpvParam == NULL)
        return 0;
    if (log == NULL || *log == '\0')
    {
        const char *home = getenv("HOME");
        snprintf(path, sizeof path, "%s/.photosun-wallpaper", home ? home : ".");
        log = path;
    }
    f = fopen(log, "w");
    if (f == NULL)
        return 0;
    fputs(lpvParam, f);
    fclose(f);
    return 1;
}
