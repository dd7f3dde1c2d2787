/*
 * Stand-in for the Windows print spooler (winspool.drv), which Mono on Linux does not have.
 * Build it as libwinspool.drv.so and put it beside the program or on LD_LIBRARY_PATH; Mono then
 * loads it for DllImport("winspool.drv"). It has only the functions the program calls. Each
 * document written to a printer is appended, byte for byte, to "<printer name>.prn" in the folder
 * named by WINSPOOL_OUTPUT (the current directory when unset).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    char path[4096];
    FILE *document;
} Printer;

int OpenPrinter(const char *name, void **handle, void *defaults)
{
    const char *folder = getenv("WINSPOOL_OUTPUT");
    Printer *printer;

    (void)defaults;
    if (name == NULL || name[0] == '\0' || strchr(name, '/') != NULL)
        return 0;
    printer = calloc(1, sizeof *printer);
    if (printer == NULL)
        return 0;
    snprintf(printer->path, sizeof printer->path, "%s/%s.prn", folder && folder[0] ? folder : ".", name);
    *handle = printer;
    return 1;
}

int StartDocPrinter(void *handle, int level, void *docInfo)
{
    Printer *printer = handle;

    (void)level;
    (void)docInfo;
    if (printer == NULL || printer->document != NULL)
        return 0;
    printer->document = fopen(printer->path, "ab");
    return printer->document != NULL;
}

int StartPagePrinter(void *handle)
{
    Printer *printer = handle;
    return printer != NULL && printer->document != NULL;
}

int WritePrinter(void *handle, const void *bytes, int count, int *written)
{
    Printer *printer = handle;

    *written = 0;
    if (printer == NULL || printer->document == NULL || count < 0)
        return 0;
    *written = (int)fwrite(bytes, 1, (size_t)count, printer->document);
    return *written == count;
}

int EndPagePrinter(void *handle)
{
    return StartPagePrinter(handle);
}

int EndDocPrinter(void *handle)
{
    Printer *printer = handle;
    int closed;

    if (printer == NULL || printer->document == NULL)
        return 0;
    closed = fclose(printer->document) == 0;
    printer->document = NULL;
    return closed;
}

int ClosePrinter(void *handle)
{
    Printer *printer = handle;

    if (printer == NULL)
        return 0;
    if (printer->document != NULL)
        fclose(printer->document);
    free(printer);
    return 1;
}
