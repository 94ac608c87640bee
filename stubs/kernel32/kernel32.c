/* Stand-in for Windows' kernel32.dll: only OpenProcess, ReadProcessMemory and CloseHandle, which
   ExternCom calls to read another process's memory. The handle carries the process id, so there is
   nothing to close; the read uses Linux's process_vm_readv. ExternCom.exe.config maps kernel32.dll
   to this library. */
#define _GNU_SOURCE
#include <stdint.h>
#include <sys/types.h>
#include <sys/uio.h>

intptr_t OpenProcess(uint32_t access, int32_t inherit, int32_t pid)
{
    return pid;
}

int32_t ReadProcessMemory(intptr_t process, void *address, void *buffer, int32_t size, int32_t *read)
{
    struct iovec local = { buffer, (size_t)size };
    struct iovec remote = { address, (size_t)size };
    ssize_t n = process_vm_readv((pid_t)process, &local, 1, &remote, 1, 0);
    *read = n < 0 ? 0 : (int32_t)n;
    return n > 0;
}

int32_t CloseHandle(intptr_t handle)
{
    return 1;
}
