/*
 * Stand-in for the Windows clipboard and global memory calls that ClipboardHelper makes through
 * user32.dll and kernel32.dll. It is not Windows: it keeps one in-process clipboard that holds at
 * most one CF_UNICODETEXT block. win32.targets builds it as libuser32.dll.so and
 * libkernel32.dll.so on machines other than Windows, where the real DLLs serve.
 */
#include <stdlib.h>

typedef int BOOL;

#define CF_UNICODETEXT 13

/* A global memory handle: a block that knows its size. */
typedef struct
{
    int size;
    unsigned char bytes[];
} GlobalBlock;

static int clipboardOpen;
static GlobalBlock *clipboardText;

void *GlobalAlloc(unsigned int flags, int bytes)
{
    (void)flags;
    if (bytes < 0)
    {
        return NULL;
    }

    /* calloc zero-fills, as GMEM_ZEROINIT asks. */
    GlobalBlock *block = calloc(1, sizeof(GlobalBlock) + (size_t)bytes);
    if (block != NULL)
    {
        block->size = bytes;
    }
    return block;
}

void *GlobalLock(void *hMem)
{
    return hMem == NULL ? NULL : ((GlobalBlock *)hMem)->bytes;
}

BOOL GlobalUnlock(void *hMem)
{
    (void)hMem;
    return 1;
}

int GlobalSize(void *hMem)
{
    return hMem == NULL ? 0 : ((GlobalBlock *)hMem)->size;
}

void *GlobalFree(void *hMem)
{
    free(hMem);
    return NULL;
}

BOOL OpenClipboard(void *hWndNewOwner)
{
    (void)hWndNewOwner;
    if (clipboardOpen)
    {
        return 0;
    }
    clipboardOpen = 1;
    return 1;
}

BOOL CloseClipboard(void)
{
    if (!clipboardOpen)
    {
        return 0;
    }
    clipboardOpen = 0;
    return 1;
}

BOOL EmptyClipboard(void)
{
    if (!clipboardOpen)
    {
        return 0;
    }
    GlobalFree(clipboardText);
    clipboardText = NULL;
    return 1;
}

/* The clipboard takes ownership of the block; a block it held before is freed. */
void *SetClipboardData(unsigned int format, void *hMem)
{
    if (!clipboardOpen || format != CF_UNICODETEXT || hMem == NULL)
    {
        return NULL;
    }
    if (clipboardText != hMem)
    {
        GlobalFree(clipboardText);
    }
    clipboardText = hMem;
    return hMem;
}

void *GetClipboardData(unsigned int format)
{
    return clipboardOpen && format == CF_UNICODETEXT ? clipboardText : NULL;
}

BOOL IsClipboardFormatAvailable(unsigned int format)
{
    return format == CF_UNICODETEXT && clipboardText != NULL;
}
