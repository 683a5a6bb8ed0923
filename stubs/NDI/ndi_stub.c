/*
 * Stand-in for the NDI runtime library (Processing.NDI.Lib.x64.dll / .x86.dll), which cannot be had
 * here. The program's build compiles it with gcc to libProcessing.NDI.Lib.x64.so and
 * libProcessing.NDI.Lib.x86.so, the names Mono loads for those DLLs, beside the program and the tests.
 * It exports only the three functions NDI.Common imports; it sends and receives no video.
 */
#include <stdbool.h>

/* Any CPU this builds for is taken as supported. */
bool NDIlib_is_supported_CPU(void)
{
    return true;
}

/* Initialising succeeds wherever the CPU is supported, as with the real runtime. */
bool NDIlib_initialize(void)
{
    return NDIlib_is_supported_CPU();
}

/* Nothing was allocated, so nothing is released. */
void NDIlib_destroy(void)
{
}
