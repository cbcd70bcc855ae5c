/* Stand-in for winmm.dll's PlaySound: there is no sound device, so nothing plays; it returns
   nonzero exactly when the named file can be opened for reading. */
#include <stdio.h>

int PlaySound(const char *sound, int hmod, int flags)
{
    FILE *file = sound ? fopen(sound, "rb") : NULL;
    if (!file)
        return 0;
    fclose(file);
    return 1;
}
