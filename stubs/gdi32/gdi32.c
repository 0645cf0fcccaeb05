/*
 * Stand-in for Windows' Gdi32.dll, which does not exist under Mono: it exports only
 * CreateRoundRectRgn and DeleteObject, the functions PopupNoneTitleForm calls. Under Mono,
 * Region.FromHrgn takes a libgdiplus region pointer as its handle, so the rounded rectangle is
 * built as a libgdiplus path and turned into such a region. Built as libGdi32.so beside
 * GaltaTra.exe.
 */
typedef void GpPath;
typedef void GpRegion;

int GdipCreatePath(int fillMode, GpPath **path);
int GdipAddPathArc(GpPath *path, float x, float y, float width, float height, float startAngle, float sweepAngle);
int GdipClosePathFigure(GpPath *path);
int GdipCreateRegionPath(GpPath *path, GpRegion **region);
int GdipDeletePath(GpPath *path);
int GdipDeleteRegion(GpRegion *region);

/* Like Windows, the right and bottom edges are left out; the corners are quarters of a
   nWidthEllipse by nHeightEllipse ellipse. Returns NULL when the region can't be made. */
GpRegion *CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect,
                             int nWidthEllipse, int nHeightEllipse)
{
    GpPath *path = 0;
    GpRegion *region = 0;
    float w = nWidthEllipse, h = nHeightEllipse;

    if (GdipCreatePath(0, &path) != 0)
        return 0;
    GdipAddPathArc(path, nLeftRect, nTopRect, w, h, 180, 90);
    GdipAddPathArc(path, nRightRect - w, nTopRect, w, h, 270, 90);
    GdipAddPathArc(path, nRightRect - w, nBottomRect - h, w, h, 0, 90);
    GdipAddPathArc(path, nLeftRect, nBottomRect - h, w, h, 90, 90);
    GdipClosePathFigure(path);
    if (GdipCreateRegionPath(path, &region) != 0)
        region = 0;
    GdipDeletePath(path);
    return region;
}

/* Frees a region of CreateRoundRectRgn, the only objects this library makes. */
int DeleteObject(GpRegion *hObject)
{
    return hObject != 0 && GdipDeleteRegion(hObject) == 0;
}
