/* Stand-in for Windows CE's Coredll.dll, the door to the phone's camera driver ("CIF1:"), a device this
   machine lacks. Mono loads it as libCoredll.so beside the program: CreateFile answers a handle and
   DeviceIoControl success, so the program's driver calls run. */
#include <stdint.h>

void *CreateFile(const char *name, uint32_t access, uint32_t share, void *security, uint32_t disposition,
                 uint32_t flags, void *template_file)
{
    return (void *)1;
}

int DeviceIoControl(void *device, uint32_t code, void *in_buffer, uint32_t in_size, unsigned char *out_buffer,
                    int out_size, int *bytes_returned, void *overlapped)
{
    if (bytes_returned)
        *bytes_returned = 0;
    return 1;
}
