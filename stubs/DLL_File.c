/* Stand-in for the reader's photo decoder (DLL_File.dll), which exists only with the device.
   The real unpack decodes the card's 1024-byte WLT photo into a 102 x 126, 24-bit BMP of
   38862 bytes. This one writes a BMP of that size and header with grey pixels taken from
   the src bytes in turn, so that two cards give two pictures. bmpsave is not used. */
#include <string.h>

static void put32(unsigned char *p, unsigned int v)
{
    p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24;
}

int unpack(unsigned char *src, unsigned char *dst, int bmpsave)
{
    enum { W = 102, H = 126, ROW = 308, HEADER = 54, SIZE = HEADER + ROW * H };
    int x, y, i = 0;
    memset(dst, 0, SIZE);
    dst[0] = 'B'; dst[1] = 'M';
    put32(dst + 2, SIZE);
    put32(dst + 10, HEADER);
    put32(dst + 14, 40);
    put32(dst + 18, W);
    put32(dst + 22, H);
    dst[26] = 1;
    dst[28] = 24;
    put32(dst + 34, ROW * H);
    for (y = 0; y < H; y++)
        for (x = 0; x < W; x++, i++)
            memset(dst + HEADER + y * ROW + x * 3, src[i % 1024], 3);
    return 1;
}
