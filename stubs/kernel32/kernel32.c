/* Stand-in for the four Kernel32 loader calls DistributedBusWapper makes (LoadLibraryEx,
 * GetLastError, GetProcAddress, FreeLibrary), which Mono on Linux lacks. Built by
 * MultiScreen.csproj into libKernel32.so beside the assemblies; the work is done by dlopen,
 * dlsym and dlclose. */
#include <dlfcn.h>
#include <stddef.h>
#include <stdint.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_MOD_NOT_FOUND 126
#define ERROR_PROC_NOT_FOUND 127

static __thread uint32_t mLastError;

/* Handles this library opened, so FreeLibrary can match the low 32 bits it gets. */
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
    mLastError = 0;
    return handle;
}

uint32_t GetLastError(void)
{
    return mLastError;
}

void *GetProcAddress(void *handle, const char *name)
{
    void *address = dlsym(handle, name);
    mLastError = address == NULL ? ERROR_PROC_NOT_FOUND : 0;
    return address;
}

/* Takes a handle's low 32 bits, as ReleaseSDK passes it; returns non-zero once closed. */
int FreeLibrary(int32_t handle)
{
    for (int i = 0; i < 256; i++)
    {
        if (mHandles[i] != NULL && (uint32_t)(uintptr_t)mHandles[i] == (uint32_t)handle)
        {
            void *loaded = mHandles[i];
            mHandles[i] = NULL;
            if (dlclose(loaded) == 0)
            {
                mLastError = 0;
                return 1;
            }
            break;
        }
    }
    mLastError = ERROR_INVALID_HANDLE;
    return 0;
}
