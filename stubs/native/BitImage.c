/*
 * AutoMove's entry points (AutoMove.cs): a bit image in memory, one bit a pixel, saved to a file
 * as a binary PBM. exp_GetPixel reads the image created last (not yet released), a pixel a unit
 * of the ground's x and z.
 */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "AzureMobile.h"

typedef struct
{
    int width, height, rowBytes;
    unsigned char bits[];
} BitImage;

static BitImage *s_current;

BitImage *exp_CreateBitImage(int nWidth, int nHeight)
{
    BitImage *image;
    int rowBytes = (nWidth + 7) / 8;
    if (nWidth <= 0 || nHeight <= 0)
        return NULL;
    image = calloc(1, sizeof(BitImage) + (size_t)rowBytes * (size_t)nHeight);
    if (!image)
        return NULL;
    image->width = nWidth;
    image->height = nHeight;
    image->rowBytes = rowBytes;
    s_current = image;
    return image;
}

static int inside(const BitImage *image, int u, int v)
{
    return image && u >= 0 && v >= 0 && u < image->width && v < image->height;
}

void exp_SetBitImagePixel(BitImage *image, int u, int v, int bSet)
{
    unsigned char *byte, mask;
    if (!inside(image, u, v))
        return;
    byte = image->bits + v * image->rowBytes + u / 8;
    mask = (unsigned char)(0x80 >> (u % 8));
    *byte = bSet ? (unsigned char)(*byte | mask) : (unsigned char)(*byte & ~mask);
}

int exp_SaveBitImage(BitImage *image, const char *path)
{
    FILE *f;
    size_t size;
    if (!image || !path || !(f = fopen(path, "wb")))
    {
        native_log(LOG_ERROR, "exp_SaveBitImage: cannot write %s", path ? path : "(null)");
        return 0;
    }
    size = (size_t)image->rowBytes * (size_t)image->height;
    fprintf(f, "P4\n%d %d\n", image->width, image->height);
    if (fwrite(image->bits, 1, size, f) != size)
    {
        fclose(f);
        native_log(LOG_ERROR, "exp_SaveBitImage: cannot write %s", path);
        return 0;
    }
    return fclose(f) == 0;
}

void exp_ReleaseBitImage(BitImage *image)
{
    if (image == s_current)
        s_current = NULL;
    free(image);
}

int exp_GetPixel(float x, float z)
{
    int u = (int)floorf(x), v = (int)floorf(z);
    if (!inside(s_current, u, v))
        return 0;
    return (s_current->bits[v * s_current->rowBytes + u / 8] >> (7 - u % 8)) & 1;
}
