/* Stand-in for the four Kernel32 loader calls DistributedBusWapper makes (LoadLibraryEx,
 * GetLastError, GetProcAddress, FreeLibrary), which Mono on Linux lacks. Built by
 * MultiScreen.csproj into libKernel32.so beside the assemblies; the work is done by dlopen,
 * dlsym and dlclose. As in Win32, only a failure sets the last error; a success leaves it. */
#include <dlfcn.h>
#include <stddef.h>
#include <stdint.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_MOD_NOT_FOUND 126
#define ERROR_PROC_NOT_FOUND 127

static __thread uint32_t mLastError;

/* Handles this library opened, so FreeLibrary closes no other pointer. */
static void *mHandles[256];

/* The flags are Windows-only and ignored. */
void *LoadLibraryEx(const char *fileName, void *reserved, uint32_t flags)
{
    void *handle = dlopen(fileName, RTLD_LAZY);
    if (handle == NULL)
    {
        mLastError = ERROR_MOD_NOT_FOUND;
        return NULL;
    }
    for (int i = 0; i < 256; i++)
    {
        if (mHandles[i] == NULL)
        {
            mHandles[i] = handle;
            break;
        }
    }
    return handle;
}

uint32_t GetLastError(void)
{
    return mLastError;
}

void *GetProcAddress(void *handle, const char *name)
{
    void *address = dlsym(handle, name);
    if (address == NULL)
    {
        mLastError = ERROR_PROC_NOT_FOUND;
    }
    return address;
}

/* Returns non-zero once closed. */
int FreeLibrary(void *handle)
{
    for (int i = 0; i < 256; i++)
    {
        if (mHandles[i] != NULL && mHandles[i] == handle)
        {
            mHandles[i] = NULL;
            if (dlclose(handle) == 0)
            {
                return 1;
            }
            break;
        }
    }
    mLastError = ERROR_INVALID_HANDLE;
    return 0;
}
