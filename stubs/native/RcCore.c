/* Stand-in for the host's core library (RcCore.dll): only GetDebugPdbFilePath, which the
   add-in manager asks for the debug symbols of an add-in DLL. */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

/* Copies the path of the .pdb beside the DLL into the buffer and returns nonzero when that file
   exists; returns 0 otherwise. */
int GetDebugPdbFilePath(const char *filePath, char *pdbFilePath, unsigned int bufferSize)
{
    char path[4096];
    const char *dot = strrchr(filePath, '.');
    size_t stem = dot ? (size_t)(dot - filePath) : strlen(filePath);
    if (stem + 5 > sizeof(path))
        return 0;
    memcpy(path, filePath, stem);
    strcpy(path + stem, ".pdb");
    if (access(path, F_OK) != 0 || strlen(path) + 1 > bufferSize)
        return 0;
    strcpy(pdbFilePath, path);
    return 1;
}
