/* Stand-in for the vendor's recoomr OMR engine (recoomr.dll), which can't be had here.
   It exports just what src/OMRDemo/OMRDemo.cs declares and the form calls: sessions,
   TIFF images read with libtiff, and the mark density and size of a rectangle. */
#include <stdlib.h>
#include <string.h>
#include <tiffio.h>

#define SLOTS 64

typedef struct { int used; double density, size; } Session;
typedef struct { int width, height; unsigned char dark[]; } Image;

static Session sessions[SLOTS];
static Image *images[SLOTS];

static Session *session_at(int session)
{
    return session > 0 && session <= SLOTS && sessions[session - 1].used ? &sessions[session - 1] : NULL;
}

int OMR_Init(const char *name, const char *key)
{
    for (int i = 0; i < SLOTS; i++)
        if (!sessions[i].used) {
            sessions[i] = (Session){ 1, 0, 0 };
            return i + 1;
        }
    return 0;
}

void OMR_Done(int session)
{
    if (session_at(session))
        sessions[session - 1].used = 0;
}

int OMR_LoadImage(int session, const char *file)
{
    int slot = 0;
    while (slot < SLOTS && images[slot])
        slot++;
    char *path = strdup(file);
    for (char *p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    TIFF *tif = session_at(session) && slot < SLOTS ? TIFFOpen(path, "r") : NULL;
    free(path);
    if (!tif)
        return 0;
    uint32_t w = 0, h = 0;
    TIFFGetField(tif, TIFFTAG_IMAGEWIDTH, &w);
    TIFFGetField(tif, TIFFTAG_IMAGELENGTH, &h);
    uint32_t *raster = _TIFFmalloc((tmsize_t)w * h * sizeof(uint32_t));
    Image *img = NULL;
    if (raster && TIFFReadRGBAImageOriented(tif, w, h, raster, ORIENTATION_TOPLEFT, 0)
        && (img = malloc(sizeof(Image) + (size_t)w * h))) {
        img->width = w;
        img->height = h;
        for (size_t i = 0; i < (size_t)w * h; i++)
            img->dark[i] = 299 * TIFFGetR(raster[i]) + 587 * TIFFGetG(raster[i]) + 114 * TIFFGetB(raster[i]) < 127500;
        images[slot] = img;
    }
    _TIFFfree(raster);
    TIFFClose(tif);
    return img ? slot + 1 : 0;
}

void OMR_FreeImage(int session, int image)
{
    if (image > 0 && image <= SLOTS) {
        free(images[image - 1]);
        images[image - 1] = NULL;
    }
}

/* Measures left..right, top..bottom (both ends included) of the image. */
int OMR_Recognize(int session, int image, int left, int top, int right, int bottom)
{
    Session *s = session_at(session);
    Image *img = image > 0 && image <= SLOTS ? images[image - 1] : NULL;
    if (!s || !img)
        return 0;
    long area = (long)(right - left + 1) * (bottom - top + 1), dark = 0;
    int minx = right, maxx = left - 1, miny = bottom, maxy = top - 1;
    for (int y = top; y <= bottom; y++)
        for (int x = left; x <= right; x++)
            if (x >= 0 && y >= 0 && x < img->width && y < img->height && img->dark[(size_t)y * img->width + x]) {
                dark++;
                if (x < minx) minx = x;
                if (x > maxx) maxx = x;
                if (y < miny) miny = y;
                if (y > maxy) maxy = y;
            }
    s->density = area > 0 ? 100.0 * dark / area : 0;
    s->size = dark ? 100.0 * (maxx - minx + 1) * (maxy - miny + 1) / area : 0;
    return 1;
}

int OMR_GetMarkDensityPercent(int session, double *value)
{
    Session *s = session_at(session);
    if (s)
        *value = s->density;
    return s != NULL;
}

int OMR_GetMarkSizePercent(int session, double *value)
{
    Session *s = session_at(session);
    if (s)
        *value = s->size;
    return s != NULL;
}
