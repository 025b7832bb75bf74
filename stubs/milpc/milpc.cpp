// Stand-in for the native tracking library milpc: the real one drives a device camera and finds book
// pages in its images (Android/iOS/desktop builds); here there is no camera, so the stand-in keeps what the
// scripts give it (options, run flags, loaded marker frames, vectors, the movie player, the GPS, paths) and
// reports a loaded marker as found, with its size, pose, corners and rating, while the start or a test says the
// camera sees it and how much of the picture it fills (MIL_StandIn_See, an entry point of its own;
// MIL_StandIn_SeeCodes puts a QR code or a barcode in view, MIL_StandIn_SeePicture gives the seen page's picture,
// which the camera image shows). A marker whose image cannot be read is never found. The licence check
// MIL_WatermarkCheck always refuses.
//
// Only the CSharp_* entry points that the project's code reaches are exported, with the types the SWIG
// wrappers give them (a C# bool travels as unsigned int, a string as char*, a proxy as a pointer).
//
// Folders: as the Unity stand-in's, under DREAMBOOK_HOME (default ./dreambook-home): the app's external files
// dir is persistent/ (Application.persistentDataPath), the APK's assets are data/StreamingAssets/, the photo
// album is album/.

#include <atomic>
#include <cmath>
#include <cstdarg>
#include <cstdint>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <deque>
#include <fstream>
#include <sstream>
#include <string>
#include <vector>
#include <sys/stat.h>
#include <unistd.h>

#define EXPORT extern "C" __attribute__((visibility("default")))
typedef unsigned int swig_bool; // SWIG's C# bool

// ---------------------------------------------------------------------------------------------
// Containers: element addresses stay put for the container's life (C# proxies keep pointers to
// elements across frames, e.g. TrackerManager keeps a result's Corners).
template <class T> struct StableVec {
    std::deque<T> items;
    size_t count = 0;
    size_t reserved = 0;
    size_t size() const { return count; }
    T &operator[](size_t i) { return items[i]; }
    void clear() { count = 0; }
    T &push(const T &v) {
        if (count < items.size()) items[count] = v; else items.push_back(v);
        return items[count++];
    }
    void resize(size_t n) {
        while (items.size() < n) items.push_back(T());
        for (size_t i = count; i < n; ++i) items[i] = T();
        count = n;
    }
    size_t capacity() const { return items.size() > reserved ? items.size() : reserved; }
};

typedef StableVec<unsigned char> VecUChar;
typedef StableVec<float> VecFlt;
typedef StableVec<int> VecInt;
typedef StableVec<std::string> VecString;

struct Point2D { double x = 0, y = 0; };
struct Point3D { double X = 0, Y = 0, Z = 0; };
struct Quat { double r = 0, i = 0, j = 0, k = 0; };
struct Size { int Width = 0, Height = 0; };
struct Transform { Point3D Pos; Quat Rot; };
struct MarkerEvents { int TopFace = -1; VecInt CubeIndexNearEvent; };
struct TrackResult {
    bool FoundFlag = false, FingerActivatedFlag = false, FoundColFlag = false;
    Transform FrameT;
    StableVec<Transform> MarkerT;
    StableVec<Size> MarkerSize;
    StableVec<Point2D> Corners;
    MarkerEvents Events;
    Point2D FingerPos;
    int FingerRegionIdx = -1, PageIdx = -1;
};
struct NFTStats { float Matches = 0, Coverage = 0, Overall = 0; };
struct FaceResult { int ID = 0; Point2D Pos; Point3D Pos3D; int Size = 0; };
struct FaceResults { StableVec<FaceResult> Results; };
struct Face3DResult { bool Found = false; Point3D Pos; Quat Rot; StableVec<Point3D> Face3DPts; };
struct VidActivatedRegion { int SequenceIdx = 0, RegionIdx = 0, Dir = 0; };
struct TrackResults {
    bool IsNew = false;
    VecUChar QRID, BarcodeID;
    NFTStats Stats;
    FaceResults Faces;
    Face3DResult Face3D;
    Point3D GyroStabDisplacement;
    StableVec<VidActivatedRegion> VidReg;
    StableVec<TrackResult> Vec;
    int RecognitionID = -1;
    VecInt SetRecognitionIDs, setProIds;
    bool IsRecognitionAim = false;
};
struct GPSLoc { bool Set = false; float Lat = 0, Lon = 0, HorizontalAccuracy = 0; double TimeStamp = 0; int Status = 0, Provider = 2; };
struct CalibTransform { float Data[16] = {1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1}; };
struct ColFlagRegion { float x = 0, y = 0, width = 0, height = 0; };
struct SubMarker { float roiX = 0, roiY = 0, roiWidth = 0, roiHeight = 0; int pageIndex = 0; };
typedef StableVec<SubMarker> VecSubMarker;
typedef StableVec<StableVec<Point2D>> VecPt2DArrs;

struct NFTEntry { std::string Path, QR; double Lat = 0, Lon = 0; bool IsAsset = true; };
struct NFTBasedDB {
    std::vector<NFTEntry> Entries;
    double LoadThreshold = 0.025, UnloadThreshold = 0.05;
    double CurrLat = 0, CurrLon = 0;
};
struct VidRegParams { int DiffThreshold = 20; double MinPercent = 0.1, MaxPercent = 1.0; int Threshold = 1, Cooldown = 10, NumFlowTrack = 3; };
struct FaceParams { int MinObjectSize = 15, MaxObjectSize = 80, MinNeighbours = 4; float ScaleFactor = 1.1f, SkinAdjust = 0.9f; };
struct Recognition {
    std::string ModelPath;
    bool Loaded = false;
    int NumMarkers = 0; // -1: a model of another format, its size unknown
    bool HasAim = false;
    int AimX = 0, AimY = 0;
};
struct TrackOptions {
    int Track = 0, Debug = 0;
    double FilterRotWeight = 0.5, FilterTransWeight = 0.5;
    bool PoseCalibration = false;
    int NFTBasedMode = 0, NFTBasedMinKeyPts = 0;
    NFTBasedDB DB;
    VidRegParams VidReg;
    FaceParams Face;
    Recognition Recognizer;
    bool IsColAR = false;
};

// option bits (TRACKOPT_ENABLE_*)
enum {
    OPT_MIRROR = 1 << 0, OPT_ADAPTIVETHRESHOLD = 1 << 1, OPT_HIST_EQUALIZE = 1 << 2, OPT_MODEL_BASED_THRESH = 1 << 3,
    OPT_TRACK_NORMAL = 1 << 4, OPT_TRACK_NFT_BASED = 1 << 5, OPT_TRACK_FINGER = 1 << 6, OPT_TRACK_OPTICAL_FLOW = 1 << 7,
    OPT_LINEFIT = 1 << 8, OPT_CAMCALIBFROMMARKER = 1 << 9, OPT_FINDDISTORTEDMARKER = 1 << 10, OPT_INVERT_MARKER_COLOR = 1 << 11,
};
enum {
    DBG_ADAPTIVETHRESHOLD = 1 << 0, DBG_HIST_EQUALIZE = 1 << 1, DBG_MODEL_BASED_THRESH = 1 << 2, DBG_TRACK_NORMAL = 1 << 3,
    DBG_TRACK_NFT_BASED = 1 << 4, DBG_TRACK_FINGER = 1 << 5, DBG_TRACK_OPTICAL_FLOW = 1 << 6, DBG_LINEFIT = 1 << 7,
    DBG_CAMCALIBFROMMARKER = 1 << 8, DBG_FINDDISTORTEDMARKER = 1 << 9, DBG_CONTOURS = 1 << 10, DBG_CUBE_FACES = 1 << 11,
};
// enum values as in the C# enums
enum { THREAD_AUTO = 0, THREAD_MANUAL = 1, THREAD_SINGLE = 2 };
enum { VID_STATUS_UNKNOWN = 0, VID_STATUS_NO_FILE = 1, VID_STATUS_PLAYING = 2, VID_STATUS_PAUSED = 3, VID_STATUS_STOPPED = 4 };
enum { GPS_ERROR_NONE = 0, GPS_ERROR_LOCATION_UNKNOWN = 1, GPS_ERROR_DENIED = 2, GPS_ERROR_HEADING_FAILURE = 3,
       GPS_ERROR_OUT_OF_SERVICE = 4, GPS_ERROR_TEMPORARILY_UNAVAILABLE = 5 };
enum { GPS_PROV_GPS = 0, GPS_PROV_NETWORK = 1, GPS_PROV_UNKNOWN = 2 };

// ---------------------------------------------------------------------------------------------
// State of the device

struct Frame {
    int FrameIndex = 0;
    std::string ImgPath, FingerPath;
    int CubeIdx = -1;
    float CubeSize = 65.0f;
    bool HighRes = false, IsAsset = true;
    int ImgWidth = 0, ImgHeight = 0; // 0: the image could not be read
    std::vector<SubMarker> SubMarkers;
    bool HasColFlag = false;
    ColFlagRegion ColFlag;
};

typedef void (*LogCallback)(const char *);

static struct Camera {
    bool Inited = false, Running = false, Front = false;
    int Mode = THREAD_AUTO, Width = 640, Height = 480;
    float Fps = 30.0f;
    int PixelFormatIn = 0, PixelFormatOut = 1, RegionMode = 0, Selection = 0;
    int Orientation = 0, TexID = 0, BoundTexID = -1;
    float TopFaceThreshold = 0;
    std::vector<unsigned char> Image; // RGBA, Width*Height
} g_cam;

static struct RunFlags {
    bool FrameTrack = false, VideoRegion = false, QRDecode = false, BarcodeDecode = false, FaceTrack = false,
         Face3DTrack = false, GyroStab = false, NFTStats = false, MarkerInPaint = false, GyroTracking = false,
         FlowTracking = false, Recognition = false;
} g_run;

static struct Settings {
    bool VidRegDebug = false, FaceDebug = false, Face3DDebug = false, NFTStatsDebug = false, MarkerInPaintDebug = false,
         MarkerInPaintGetMaskOnly = false, FlowTrackingDebug = false, UpdateBGModel = false;
    float Face3DFilterWeight = 0.2f, MarkerInPaintExpand = 2.0f, MarkerInPaintRadius = 2.0f;
    int NFTStatsThreshold = 50, NFTStatsX = 0, NFTStatsY = 0, NFTStatsW = 0, NFTStatsH = 0;
    int NFTSize = 60000; double NFTScale = 0.7;
    float Gyro[4] = {0, 0, 0, 1};
} g_set;

static TrackOptions g_options;
static std::vector<Frame> g_frames;
static CalibTransform g_calib;
static std::atomic<int> g_seen(-1);
static LogCallback g_log = nullptr;
static bool g_watermarkRefused = false;
static void ReportFace(TrackResults &R); // the face in view, below

static struct MoviePlayer {
    int Status = VID_STATUS_UNKNOWN;
    bool Loop = false;
    std::string File;
} g_movie;

static struct GPS {
    bool Running = false;
} g_gps;

static void Log(const char *fmt, ...) {
    char buf[1024];
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(buf, sizeof buf, fmt, ap);
    va_end(ap);
    if (g_log) g_log(buf);
}

static bool B(swig_bool v) { return v != 0; }
static std::string S(const char *s) { return s ? std::string(s) : std::string(); }

// ---------------------------------------------------------------------------------------------
// Files and folders

static bool FileExists(const std::string &p) {
    struct stat st;
    return !p.empty() && stat(p.c_str(), &st) == 0 && S_ISREG(st.st_mode);
}
static std::string Env(const char *name) { const char *v = getenv(name); return v ? std::string(v) : std::string(); }
static std::string Home() {
    std::string h = Env("DREAMBOOK_HOME");
    if (h.empty()) {
        char cwd[4096];
        h = std::string(getcwd(cwd, sizeof cwd) ? cwd : ".") + "/dreambook-home";
    }
    return h;
}
static std::string ExternalFilesDir() { return Home() + "/persistent"; }
static std::string AssetsDir() { return Home() + "/data/StreamingAssets"; }
static std::string AlbumDir() { return Home() + "/album"; }
static void MakeDirs(const std::string &dir) {
    std::string p;
    std::stringstream ss(dir);
    std::string part;
    if (!dir.empty() && dir[0] == '/') p = "/";
    while (std::getline(ss, part, '/')) {
        if (part.empty()) continue;
        p += part + "/";
        mkdir(p.c_str(), 0755);
    }
}
static std::string DirOf(const std::string &path) { size_t s = path.rfind('/'); return s == std::string::npos ? "" : path.substr(0, s); }
static std::string NameOf(const std::string &path) { size_t s = path.rfind('/'); return s == std::string::npos ? path : path.substr(s + 1); }
static bool ReadFile(const std::string &path, std::vector<unsigned char> &out) {
    std::ifstream f(path, std::ios::binary);
    if (!f) return false;
    out.assign(std::istreambuf_iterator<char>(f), std::istreambuf_iterator<char>());
    return true;
}
static bool CopyFile(const std::string &from, const std::string &to) {
    std::vector<unsigned char> data;
    if (!ReadFile(from, data)) return false;
    if (!DirOf(to).empty()) MakeDirs(DirOf(to));
    std::ofstream f(to, std::ios::binary);
    if (!f) return false;
    f.write((const char *)data.data(), data.size());
    return (bool)f;
}
// A marker image: as given, else among the assets.
static std::string FindImage(const std::string &path, bool isAsset) {
    if (FileExists(path)) return path;
    if (isAsset && FileExists(AssetsDir() + "/" + path)) return AssetsDir() + "/" + path;
    return "";
}
// Size of a PNG or JPEG image from its header.
static bool ImageSize(const std::string &path, int &w, int &h) {
    std::vector<unsigned char> d;
    if (path.empty() || !ReadFile(path, d)) return false;
    if (d.size() >= 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G') {
        w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
        h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
        return w > 0 && h > 0;
    }
    if (d.size() >= 4 && d[0] == 0xFF && d[1] == 0xD8) {
        size_t i = 2;
        while (i + 9 < d.size()) {
            if (d[i] != 0xFF) { ++i; continue; }
            unsigned char m = d[i + 1];
            if (m == 0xD8 || m == 0x01 || (m >= 0xD0 && m <= 0xD7) || m == 0xFF) { ++i; continue; }
            size_t len = (d[i + 2] << 8) | d[i + 3];
            if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC) {
                h = (d[i + 5] << 8) | d[i + 6];
                w = (d[i + 7] << 8) | d[i + 8];
                return w > 0 && h > 0;
            }
            i += 2 + len;
        }
    }
    return false;
}

// PNG writer (stored deflate blocks), RGBA 8 bit.
static uint32_t Crc(const unsigned char *p, size_t n, uint32_t c = 0xFFFFFFFFu) {
    static uint32_t table[256];
    static bool made = false;
    if (!made) {
        for (uint32_t i = 0; i < 256; ++i) {
            uint32_t v = i;
            for (int k = 0; k < 8; ++k) v = (v & 1) ? 0xEDB88320u ^ (v >> 1) : v >> 1;
            table[i] = v;
        }
        made = true;
    }
    for (size_t i = 0; i < n; ++i) c = table[(c ^ p[i]) & 0xFF] ^ (c >> 8);
    return c;
}
static void Put32(std::vector<unsigned char> &o, uint32_t v) { o.push_back(v >> 24); o.push_back(v >> 16); o.push_back(v >> 8); o.push_back(v); }
static void Chunk(std::vector<unsigned char> &o, const char *type, const std::vector<unsigned char> &data) {
    Put32(o, (uint32_t)data.size());
    size_t start = o.size();
    o.insert(o.end(), type, type + 4);
    o.insert(o.end(), data.begin(), data.end());
    Put32(o, Crc(&o[start], o.size() - start) ^ 0xFFFFFFFFu);
}
static bool WritePNG(const std::string &path, int w, int h, const std::vector<unsigned char> &rgba) {
    if (w <= 0 || h <= 0 || rgba.size() < (size_t)w * h * 4) return false;
    std::vector<unsigned char> raw;
    raw.reserve((size_t)(w * 4 + 1) * h);
    for (int y = 0; y < h; ++y) {
        raw.push_back(0);
        raw.insert(raw.end(), rgba.begin() + (size_t)y * w * 4, rgba.begin() + (size_t)(y + 1) * w * 4);
    }
    std::vector<unsigned char> z = {0x78, 0x01};
    uint32_t a = 1, b = 0;
    for (unsigned char c : raw) { a = (a + c) % 65521; b = (b + a) % 65521; }
    for (size_t i = 0; i < raw.size() || i == 0; i += 65535) {
        size_t n = std::min((size_t)65535, raw.size() - i);
        z.push_back(i + n >= raw.size() ? 1 : 0);
        z.push_back(n & 0xFF); z.push_back(n >> 8); z.push_back(~n & 0xFF); z.push_back((~n >> 8) & 0xFF);
        z.insert(z.end(), raw.begin() + i, raw.begin() + i + n);
    }
    Put32(z, (b << 16) | a);
    std::vector<unsigned char> o = {0x89, 'P', 'N', 'G', '\r', '\n', 0x1A, '\n'};
    std::vector<unsigned char> ihdr;
    Put32(ihdr, w); Put32(ihdr, h);
    ihdr.push_back(8); ihdr.push_back(6); ihdr.push_back(0); ihdr.push_back(0); ihdr.push_back(0);
    Chunk(o, "IHDR", ihdr);
    Chunk(o, "IDAT", z);
    Chunk(o, "IEND", {});
    if (!DirOf(path).empty()) MakeDirs(DirOf(path));
    std::ofstream f(path, std::ios::binary);
    if (!f) return false;
    f.write((const char *)o.data(), o.size());
    return (bool)f;
}

// ---------------------------------------------------------------------------------------------
// What the camera sees

// The markers the camera can see, in the order they were loaded: the frames with an image, then
// (in NFT-based tracking) the entries of the NFT database, which all belong to frame set 0. A marker whose
// image could not be read keeps its place (size 0x0) but is never found.
struct Seeable { int Set, Page, Slot, Width, Height; std::string QR, Path; bool IsAsset; };

static int NumFrameSets() {
    int n = 0;
    for (auto &f : g_frames) n = std::max(n, f.FrameIndex + 1);
    if ((g_options.Track & OPT_TRACK_NFT_BASED) && !g_options.DB.Entries.empty()) n = std::max(n, 1);
    return n;
}

// Marker size as the tracker keeps it: the image's shape scaled to the NFT area (SetNFTSize).
static Size NormalSize(int w, int h) {
    if (w <= 0 || h <= 0) { w = g_cam.Width; h = g_cam.Height; }
    double s = std::sqrt((double)g_set.NFTSize / ((double)w * h));
    Size r;
    r.Width = (int)std::lround(w * s);
    r.Height = (int)std::lround(h * s);
    return r;
}

static std::vector<Seeable> SeeableMarkers() {
    std::vector<Seeable> list;
    std::vector<int> pages(NumFrameSets(), 0);
    for (auto &f : g_frames) {
        if (f.ImgPath.empty()) continue;
        int page = pages[f.FrameIndex]++;
        list.push_back({f.FrameIndex, page, f.CubeIdx >= 0 ? f.CubeIdx : page, f.ImgWidth, f.ImgHeight, "", f.ImgPath, f.IsAsset});
    }
    if (g_options.Track & OPT_TRACK_NFT_BASED) {
        int page = 0;
        for (auto &e : g_options.DB.Entries) {
            int w = 0, h = 0;
            ImageSize(FindImage(e.Path, e.IsAsset), w, h);
            list.push_back({0, page, page, w, h, e.QR, e.Path, e.IsAsset});
            ++page;
        }
    }
    return list;
}

static bool Tracking() { return g_cam.Running && g_run.FrameTrack && (g_options.Track & (OPT_TRACK_NORMAL | OPT_TRACK_NFT_BASED)); }

// The pose of a seen marker: upright in front of the camera, at the distance where it fills the given
// share of the image width (the camera's focal length is its image width in pixels).
static void PoseOf(const Size &s, double fill, Transform &t, Point2D corners[4]) {
    double f = g_cam.Width;
    double z = f * s.Width / (fill * g_cam.Width);
    t.Pos.X = 0; t.Pos.Y = 0; t.Pos.Z = z;
    t.Rot.r = 0; t.Rot.i = 0; t.Rot.j = 0; t.Rot.k = -1;
    double cx = g_cam.Width / 2.0, cy = g_cam.Height / 2.0;
    double hw = f * s.Width / 2.0 / z, hh = f * s.Height / 2.0 / z;
    corners[0] = {cx - hw, cy - hh};
    corners[1] = {cx + hw, cy - hh};
    corners[2] = {cx + hw, cy + hh};
    corners[3] = {cx - hw, cy + hh};
}

// What MIL_StandIn_See is told for a picture in view that is no marker: it is shown, and never found.
static const int SEEN_PICTURE = -2;

// The picture on the seen page (RGBA, rows bottom-up as Unity keeps them); none: the page is white.
static std::vector<unsigned char> g_seenPicture;
static int g_seenPictureW = 0, g_seenPictureH = 0;

// The camera image: grey, the picture in view (a loaded marker, found or not, or a picture that is no marker; white
// while none is given) on its quad.
static void RenderCamera(const Point2D *corners) {
    size_t n = (size_t)g_cam.Width * g_cam.Height * 4;
    g_cam.Image.assign(n, 0);
    for (size_t i = 0; i < n; i += 4) { g_cam.Image[i] = g_cam.Image[i + 1] = g_cam.Image[i + 2] = 128; g_cam.Image[i + 3] = 255; }
    if (!corners) return;
    int x0 = std::max(0, (int)corners[0].x), y0 = std::max(0, (int)corners[0].y);
    int x1 = std::min(g_cam.Width, (int)corners[2].x), y1 = std::min(g_cam.Height, (int)corners[2].y);
    for (int y = y0; y < y1; ++y)
        for (int x = x0; x < x1; ++x) {
            unsigned char *p = &g_cam.Image[((size_t)y * g_cam.Width + x) * 4];
            p[0] = p[1] = p[2] = 255;
            if (g_seenPicture.empty()) continue;
            int sx = (int)((x + 0.5 - corners[0].x) * g_seenPictureW / (corners[2].x - corners[0].x));
            int sy = g_seenPictureH - 1 - (int)((y + 0.5 - corners[0].y) * g_seenPictureH / (corners[2].y - corners[0].y));
            sx = std::min(std::max(sx, 0), g_seenPictureW - 1); sy = std::min(std::max(sy, 0), g_seenPictureH - 1);
            memcpy(p, &g_seenPicture[((size_t)sy * g_seenPictureW + sx) * 4], 3);
        }
}

static bool g_seenFound = false;
static std::string g_seenQR, g_seenBarcode;
static Point2D g_seenCorners[4];
static std::atomic<double> g_seenFill(0.8);

// The tracker's rating of the picture in view: the share of the rating ROI (SetNFTStatsROI, else the whole
// image) that the page covers. The page gives one match per 8x8 pixels inside the ROI; fewer matches than
// the threshold (SetNFTStatsThreshold) rate 0.
static float Rating(const Point2D corners[4]) {
    double rx = g_set.NFTStatsX, ry = g_set.NFTStatsY, rw = g_set.NFTStatsW, rh = g_set.NFTStatsH;
    if (rw <= 0 || rh <= 0) { rx = 0; ry = 0; rw = g_cam.Width; rh = g_cam.Height; }
    double w = std::min(rx + rw, corners[2].x) - std::max(rx, corners[0].x);
    double h = std::min(ry + rh, corners[2].y) - std::max(ry, corners[0].y);
    double covered = w > 0 && h > 0 ? w * h : 0;
    if (covered / 64 < g_set.NFTStatsThreshold) return 0.0f;
    return (float)std::min(1.0, covered / (rw * rh));
}

static void Track(TrackResults &R) {
    R.IsNew = g_cam.Running;
    if (!g_cam.Running) return;

    int sets = NumFrameSets();
    std::vector<Seeable> markers = SeeableMarkers();
    R.Vec.resize(sets);
    for (int s = 0; s < sets; ++s) {
        TrackResult &T = R.Vec[s];
        T.FoundFlag = T.FingerActivatedFlag = T.FoundColFlag = false;
        T.PageIdx = -1;
        T.FingerRegionIdx = -1;
        T.FingerPos = Point2D();
        T.FrameT = Transform();
        T.Corners.clear();
        T.Events.TopFace = -1;
        T.Events.CubeIndexNearEvent.clear();
        int slots = 0;
        const Seeable *first = nullptr;
        for (auto &m : markers)
            if (m.Set == s) { slots = std::max(slots, m.Slot + 1); if (!first) first = &m; }
        T.MarkerT.resize(slots);
        for (int i = 0; i < slots; ++i) T.MarkerT[i] = Transform();
        T.MarkerSize.resize(1);
        T.MarkerSize[0] = first ? NormalSize(first->Width, first->Height) : NormalSize(0, 0);
    }

    int seen = g_seen.load();
    bool inView = seen >= 0 || seen == SEEN_PICTURE;
    const Seeable *m = (seen >= 0 && seen < (int)markers.size()) ? &markers[seen] : nullptr;
    // the picture in view (a loaded marker or not) where the camera sees it
    Transform pose;
    Size size = m ? NormalSize(m->Width, m->Height) : NormalSize(g_seenPictureW, g_seenPictureH);
    if (inView) PoseOf(size, g_seenFill.load(), pose, g_seenCorners);
    g_seenFound = m && m->Width > 0 && m->Height > 0 && Tracking();
    if (g_seenFound) {
        TrackResult &T = R.Vec[m->Set];
        T.FrameT = pose;
        T.FoundFlag = true;
        T.FoundColFlag = g_options.IsColAR;
        T.PageIdx = m->Page;
        T.MarkerSize[0] = size;
        T.MarkerT[m->Slot] = T.FrameT;
        T.Events.TopFace = m->Slot;
        for (int q = 0; q < 4; ++q) T.Corners.push(g_seenCorners[q]);
        if (g_options.PoseCalibration) {
            // the seen marker's pose becomes the calibration plane
            CalibTransform c;
            c.Data[12] = (float)T.FrameT.Pos.X; c.Data[13] = (float)T.FrameT.Pos.Y; c.Data[14] = (float)T.FrameT.Pos.Z;
            g_calib = c;
            g_options.PoseCalibration = false;
        }
    }
    RenderCamera(inView ? g_seenCorners : nullptr);

    // recognition of the loaded recognition model's markers
    R.SetRecognitionIDs.clear();
    R.setProIds.clear();
    R.RecognitionID = -1;
    R.IsRecognitionAim = false;
    const Recognition &rec = g_options.Recognizer;
    if (g_run.Recognition && rec.Loaded && seen >= 0 && (rec.NumMarkers < 0 || seen < rec.NumMarkers)) {
        R.RecognitionID = seen;
        R.IsRecognitionAim = rec.HasAim;
        R.SetRecognitionIDs.push(seen);
        R.setProIds.push(100);
    }

    R.QRID.clear();
    if (g_run.QRDecode && g_seenFound && !m->QR.empty())
        for (unsigned char c : m->QR) R.QRID.push(c);
    else if (g_run.QRDecode)
        for (unsigned char c : g_seenQR) R.QRID.push(c);
    R.BarcodeID.clear();
    if (g_run.BarcodeDecode)
        for (unsigned char c : g_seenBarcode) R.BarcodeID.push(c);

    bool stats = g_run.NFTStats && inView;
    R.Stats.Matches = R.Stats.Coverage = R.Stats.Overall = stats ? Rating(g_seenCorners) : 0.0f;
    R.Faces.Results.clear();
    R.Face3D.Found = false;
    ReportFace(R);
    R.GyroStabDisplacement = Point3D();
    R.VidReg.clear();
}

// ---------------------------------------------------------------------------------------------
// The stand-in's own entry point: what the camera sees (index into the loaded markers, -1 nothing, SEEN_PICTURE a
// picture that is no marker) and the share of the image width the page fills (0.8 when not above 0); the page is white
// until its picture is given.

EXPORT void MIL_StandIn_See(int markerIndex, double fill) {
    g_seenPicture.clear();
    g_seenPictureW = g_seenPictureH = 0;
    g_seenFill.store(fill > 0 ? fill : 0.8);
    g_seen.store(markerIndex < 0 && markerIndex != SEEN_PICTURE ? -1 : markerIndex);
}
// The file of loaded marker markerIndex's image ("" when none), and the picture on the page in view (RGBA, rows
// bottom-up; null: a white page), which the start reads from that file.
EXPORT const char *MIL_StandIn_MarkerImage(int markerIndex) {
    static std::string file;
    std::vector<Seeable> markers = SeeableMarkers();
    file = markerIndex >= 0 && markerIndex < (int)markers.size() ? FindImage(markers[markerIndex].Path, markers[markerIndex].IsAsset) : "";
    return file.c_str();
}
EXPORT void MIL_StandIn_SeePicture(const unsigned char *rgba, int w, int h) {
    g_seenPicture.clear();
    if (rgba && w > 0 && h > 0) g_seenPicture.assign(rgba, rgba + (size_t)w * h * 4);
    g_seenPictureW = w;
    g_seenPictureH = h;
}
// The QR code and the barcode in view (null or empty: none), read while their decoders run.
EXPORT void MIL_StandIn_SeeCodes(const char *qr, const char *barcode) { g_seenQR = S(qr); g_seenBarcode = S(barcode); }

// ---------------------------------------------------------------------------------------------
// Build constants

EXPORT int CSharp_TELLALOR_MOBILE_ACCELERATION_get() { return 0; }
EXPORT int CSharp_TELLALOR_BIG_FERN_SIZE_get() { return 0; }
EXPORT int CSharp_TELLALOR_TEXT_OPTIMIZATIONS_get() { return 0; }
EXPORT int CSharp_TELLALOR_NEW_NFT_get() { return 1; }
EXPORT int CSharp_TELLALOR_MOBILE_OPTIMIZATIONS_get() { return 0; }
EXPORT int CSharp_TELLALOR_MOBILE_ENABLE_NEON_get() { return 0; }
EXPORT int CSharp_TELLALOR_MOBILE_get() { return 0; }
EXPORT int CSharp_TELLALOR_OPTIM_NO_DISTORTION_get() { return 1; }
EXPORT int CSharp_TELLALOR_OPTIM_NO_HOMOGENEOUS_get() { return 1; }
EXPORT int CSharp_TELLALOR_HIGH_PRECISION_get() { return 0; }
EXPORT int CSharp_TELLALOR_COMPILE_ENABLE_BARCODE_get() { return 0; }
EXPORT int CSharp_TELLALOR_COMPILE_ENABLE_TEMPLATE_get() { return 1; }
EXPORT int CSharp_TELLALOR_COMPILE_ENABLE_QR_get() { return 1; }
EXPORT int CSharp_TELLALOR_COMPILE_ENABLE_ZXING_BARCODE_get() { return 0; }
EXPORT int CSharp_TELLALOR_COMPILE_ENABLE_NFT_get() { return 1; }
EXPORT int CSharp_TELLALOR_COMPILE_ENABLE_FINGERTRACK_get() { return 0; }
EXPORT int CSharp_TELLALOR_COMPILE_ENABLE_VIDREGTRACK_get() { return 0; }
EXPORT int CSharp_TELLALOR_COMPILE_ENABLE_FLOWSTAB_get() { return 0; }
EXPORT int CSharp_TELLALOR_COMPILE_ENABLE_MARKER_INPAINT_get() { return 1; }
EXPORT int CSharp_TELLALOR_COMPILE_ENABLE_MARKERCAMCALIB_get() { return 0; }
EXPORT int CSharp_TELLALOR_COMPILE_ENABLE_MARKERDEFORM_get() { return 0; }
EXPORT int CSharp_TELLALOR_COMPILE_ENABLE_NFTTOOLS_get() { return 1; }
EXPORT int CSharp_TELLALOR_COMPILE_ENABLE_OPENCVTOOLS_get() { return 0; }
EXPORT int CSharp_TELLALOR_COMPILE_ENABLE_FACETRACK_get() { return 0; }
EXPORT int CSharp_TELLALOR_COMPILE_ENABLE_FACETRACK_3D_get() { return 0; }

EXPORT int CSharp_TRACKOPT_ENABLE_MIRROR_get() { return OPT_MIRROR; }
EXPORT int CSharp_TRACKOPT_ENABLE_ADAPTIVETHRESHOLD_get() { return OPT_ADAPTIVETHRESHOLD; }
EXPORT int CSharp_TRACKOPT_ENABLE_HIST_EQUALIZE_get() { return OPT_HIST_EQUALIZE; }
EXPORT int CSharp_TRACKOPT_ENABLE_MODEL_BASED_THRESH_get() { return OPT_MODEL_BASED_THRESH; }
EXPORT int CSharp_TRACKOPT_ENABLE_TRACK_NORMAL_get() { return OPT_TRACK_NORMAL; }
EXPORT int CSharp_TRACKOPT_ENABLE_TRACK_NFT_BASED_get() { return OPT_TRACK_NFT_BASED; }
EXPORT int CSharp_TRACKOPT_ENABLE_TRACK_FINGER_get() { return OPT_TRACK_FINGER; }
EXPORT int CSharp_TRACKOPT_ENABLE_TRACK_OPTICAL_FLOW_get() { return OPT_TRACK_OPTICAL_FLOW; }
EXPORT int CSharp_TRACKOPT_ENABLE_LINEFIT_get() { return OPT_LINEFIT; }
EXPORT int CSharp_TRACKOPT_ENABLE_CAMCALIBFROMMARKER_get() { return OPT_CAMCALIBFROMMARKER; }
EXPORT int CSharp_TRACKOPT_ENABLE_FINDDISTORTEDMARKER_get() { return OPT_FINDDISTORTEDMARKER; }
EXPORT int CSharp_TRACKOPT_ENABLE_INVERT_MARKER_COLOR_get() { return OPT_INVERT_MARKER_COLOR; }
EXPORT int CSharp_TRACKOPT_ENABLE_DEBUG_ADAPTIVETHRESHOLD_get() { return DBG_ADAPTIVETHRESHOLD; }
EXPORT int CSharp_TRACKOPT_ENABLE_DEBUG_HIST_EQUALIZE_get() { return DBG_HIST_EQUALIZE; }
EXPORT int CSharp_TRACKOPT_ENABLE_DEBUG_MODEL_BASED_THRESH_get() { return DBG_MODEL_BASED_THRESH; }
EXPORT int CSharp_TRACKOPT_ENABLE_DEBUG_TRACK_NORMAL_get() { return DBG_TRACK_NORMAL; }
EXPORT int CSharp_TRACKOPT_ENABLE_DEBUG_TRACK_NFT_BASED_get() { return DBG_TRACK_NFT_BASED; }
EXPORT int CSharp_TRACKOPT_ENABLE_DEBUG_TRACK_FINGER_get() { return DBG_TRACK_FINGER; }
EXPORT int CSharp_TRACKOPT_ENABLE_DEBUG_TRACK_OPTICAL_FLOW_get() { return DBG_TRACK_OPTICAL_FLOW; }
EXPORT int CSharp_TRACKOPT_ENABLE_DEBUG_LINEFIT_get() { return DBG_LINEFIT; }
EXPORT int CSharp_TRACKOPT_ENABLE_DEBUG_CAMCALIBFROMMARKER_get() { return DBG_CAMCALIBFROMMARKER; }
EXPORT int CSharp_TRACKOPT_ENABLE_DEBUG_FINDDISTORTEDMARKER_get() { return DBG_FINDDISTORTEDMARKER; }
EXPORT int CSharp_TRACKOPT_ENABLE_DEBUG_CONTOURS_get() { return DBG_CONTOURS; }
EXPORT int CSharp_TRACKOPT_ENABLE_DEBUG_CUBE_FACES_get() { return DBG_CUBE_FACES; }

// ---------------------------------------------------------------------------------------------
// The tracking thread

EXPORT void CSharp_MILThread_SetCallBack(LogCallback cb) { g_log = cb; }
EXPORT int CSharp_MIL_GetSVNRev() { return 0; }

static void Init(int mode, int w, int h, float fps, int in, int out, int region, bool unityWebcam, bool progressPoll, int selection) {
    g_cam.Inited = true;
    g_cam.Mode = mode;
    g_cam.Width = w > 0 ? w : 640;
    g_cam.Height = h > 0 ? h : 480;
    g_cam.Fps = fps;
    g_cam.PixelFormatIn = in;
    g_cam.PixelFormatOut = out;
    g_cam.RegionMode = region;
    g_cam.Selection = selection;
    (void)unityWebcam; (void)progressPoll;
    RenderCamera(nullptr);
    Log("MILThread_Init %dx%d %.1f fps, camera %d", g_cam.Width, g_cam.Height, fps, selection);
}
EXPORT void CSharp_MILThread_Init__SWIG_0(int m, int w, int h, float fps, int in, int out, int rm, swig_bool uw, swig_bool pp, int cs) { Init(m, w, h, fps, in, out, rm, B(uw), B(pp), cs); }
EXPORT void CSharp_MILThread_Init__SWIG_1(int m, int w, int h, float fps, int in, int out, int rm, swig_bool uw, swig_bool pp) { Init(m, w, h, fps, in, out, rm, B(uw), B(pp), 0); }
EXPORT void CSharp_MILThread_Init__SWIG_2(int m, int w, int h, float fps, int in, int out, int rm, swig_bool uw) { Init(m, w, h, fps, in, out, rm, B(uw), false, 0); }
EXPORT void CSharp_MILThread_Init__SWIG_3(int m, int w, int h, float fps, int in, int out, int rm) { Init(m, w, h, fps, in, out, rm, false, false, 0); }
EXPORT void CSharp_MILThread_Init__SWIG_4(int m, int w, int h, float fps, int in, int out) { Init(m, w, h, fps, in, out, 0, false, false, 0); }
// In auto mode the stand-in tracks on the caller's thread, once per RequestImg.
EXPORT int CSharp_MILThread_GetThreadMode() { return (g_cam.Inited && g_cam.Mode == THREAD_AUTO) ? THREAD_SINGLE : g_cam.Mode; }
EXPORT void CSharp_MILThread_Start() { g_cam.Running = true; }
static void Stop(bool clearMarkers) {
    g_cam.Running = false;
    if (clearMarkers) g_frames.clear();
}
EXPORT void CSharp_MILThread_Stop__SWIG_0(swig_bool clear) { Stop(B(clear)); }
EXPORT void CSharp_MILThread_Stop__SWIG_1() { Stop(true); }
// Between the back and the front camera (kept when the camera starts).
EXPORT void CSharp_MILThread_SwitchCamera() {
    g_cam.Front = !g_cam.Front;
    Log("MILThread_SwitchCamera: %s camera", g_cam.Front ? "front" : "back");
}

EXPORT void *CSharp_MILThread_GetSupportedResolutions() {
    StableVec<Size> *v = new StableVec<Size>();
    Size s; s.Width = g_cam.Width; s.Height = g_cam.Height;
    v->push(s);
    return v;
}
EXPORT void *CSharp_MILThread_GetAvailableCameras() {
    VecUChar *v = new VecUChar();
    for (const char *p = "milpc stand-in camera"; *p; ++p) v->push((unsigned char)*p);
    return v;
}
EXPORT float CSharp_MILThread_GetCamFps() { return g_cam.Fps; }
EXPORT int CSharp_MILThread_GetCamPixelFormatIn() { return g_cam.PixelFormatIn; }
EXPORT void CSharp_MILThread_SetCamTex(int id) { g_cam.TexID = id; }
EXPORT void CSharp_MILThread_SetOrientiation(int o) { g_cam.Orientation = o; }
EXPORT void CSharp_MILThread_BindTextureByID__SWIG_0(int id) { g_cam.BoundTexID = id; }
EXPORT void CSharp_MILThread_BindTextureByID__SWIG_1() { g_cam.BoundTexID = g_cam.TexID; }
EXPORT void CSharp_MILThread_SetTopFaceThreshold(double t) { g_cam.TopFaceThreshold = (float)t; }

// OpenGL-style projection of the camera onto the screen (column-major, w row (0,0,1,0)).
static void *Projection(int sw, int sh, int vw, int vh, bool retain, float n, float f) {
    VecFlt *v = new VecFlt();
    v->resize(16);
    for (int i = 0; i < 16; ++i) (*v)[i] = 0;
    if (sw <= 0 || sh <= 0 || vw <= 0 || vh <= 0) return v;
    double focal = std::max(vw, vh);
    double sx = (double)sw / vw, sy = (double)sh / vh;
    if (retain) sx = sy = std::max(sx, sy);
    (*v)[0] = (float)(2 * focal * sx / sw);
    (*v)[5] = (float)(-2 * focal * sy / sh);
    (*v)[10] = (f + n) / (f - n);
    (*v)[11] = 1;
    (*v)[14] = -2 * f * n / (f - n);
    return v;
}
EXPORT void *CSharp_MILThread_GetProjection__SWIG_0(int sw, int sh, int vw, int vh, swig_bool r, float n, float f) { return Projection(sw, sh, vw, vh, B(r), n, f); }
EXPORT void *CSharp_MILThread_GetProjection__SWIG_1(int sw, int sh, int vw, int vh, swig_bool r, float n) { return Projection(sw, sh, vw, vh, B(r), n, 1000.0f); }
EXPORT void *CSharp_MILThread_GetProjection__SWIG_2(int sw, int sh, int vw, int vh, swig_bool r) { return Projection(sw, sh, vw, vh, B(r), 0.3f, 1000.0f); }

// run flags
#define SETRUN(name) EXPORT void CSharp_MILThread_SetRun##name(swig_bool run) { g_run.name = B(run); }
#define ISRUNNING(name) EXPORT swig_bool CSharp_MILThread_IsRunning##name() { return g_cam.Running && g_run.name; }
SETRUN(FrameTrack)
SETRUN(VideoRegion)
SETRUN(QRDecode)
SETRUN(BarcodeDecode)
SETRUN(FaceTrack)
SETRUN(Face3DTrack)
SETRUN(GyroStab)
SETRUN(NFTStats)
SETRUN(MarkerInPaint)
SETRUN(GyroTracking)
SETRUN(FlowTracking)
SETRUN(Recognition)
ISRUNNING(VideoRegion)
ISRUNNING(QRDecode)
ISRUNNING(BarcodeDecode)
ISRUNNING(FaceTrack)
ISRUNNING(Face3DTrack)
ISRUNNING(GyroStab)
ISRUNNING(NFTStats)
ISRUNNING(MarkerInPaint)
ISRUNNING(Recognition)

// settings the scripts hand over
EXPORT void CSharp_MILThread_SetVidRegDebug(swig_bool v) { g_set.VidRegDebug = B(v); }
EXPORT void CSharp_MILThread_SetFaceDebug(swig_bool v) { g_set.FaceDebug = B(v); }
EXPORT void CSharp_MILThread_Face3DSetDebug(swig_bool v) { g_set.Face3DDebug = B(v); }
EXPORT void CSharp_MILThread_Face3DSetFilterWeight(float w) { g_set.Face3DFilterWeight = w; }
EXPORT void CSharp_MILThread_Face3DReset() {}
EXPORT void CSharp_MILThread_Face3DSmoothReset() {}
EXPORT void CSharp_MILThread_FaceRetrain() {}
EXPORT void CSharp_MILThread_SetNFTStatsThreshold(int t) { g_set.NFTStatsThreshold = t; }
EXPORT void CSharp_MILThread_SetNFTStatsROI(int x, int y, int w, int h) { g_set.NFTStatsX = x; g_set.NFTStatsY = y; g_set.NFTStatsW = w; g_set.NFTStatsH = h; }
EXPORT void CSharp_MILThread_SetNFTStatsDebug(swig_bool v) { g_set.NFTStatsDebug = B(v); }
EXPORT void CSharp_MILThread_SetMarkerInPaintExpand(float v) { g_set.MarkerInPaintExpand = v; }
EXPORT void CSharp_MILThread_SetMarkerInPaintRadius(float v) { g_set.MarkerInPaintRadius = v; }
EXPORT void CSharp_MILThread_SetMarkerInPaintGetMaskOnly(swig_bool v) { g_set.MarkerInPaintGetMaskOnly = B(v); }
EXPORT void CSharp_MILThread_SetMarkerInPaintDebug(swig_bool v) { g_set.MarkerInPaintDebug = B(v); }
EXPORT void CSharp_MILThread_SetFlowTrackingDebug(swig_bool v) { g_set.FlowTrackingDebug = B(v); }
EXPORT void CSharp_MILThread_SetUpdateBGModel(swig_bool v) { g_set.UpdateBGModel = B(v); }
EXPORT void CSharp_MILThread_SetNFTSize__SWIG_0(int size, double scale) { if (size > 0) g_set.NFTSize = size; g_set.NFTScale = scale; }
EXPORT void CSharp_MILThread_SetNFTSize__SWIG_1(int size) { if (size > 0) g_set.NFTSize = size; }
EXPORT void CSharp_MILThread_GyroUpdate(float x, float y, float z, float w) { g_set.Gyro[0] = x; g_set.Gyro[1] = y; g_set.Gyro[2] = z; g_set.Gyro[3] = w; }
// Marker sizes are reported already normalised (see NormalSize).
EXPORT int CSharp_MILThread_NormNFTMarkerSize(int src) { return src; }
// NFT models load and train at once: nothing is ever pending.
EXPORT swig_bool CSharp_MILThread_NFTXMLShouldLoadPoll() { return 0; }
EXPORT swig_bool CSharp_MILThread_NFTXMLShouldTrainPoll() { return 0; }
EXPORT int CSharp_MILThread_NFTXMLLoadPoll() { return 0; }
EXPORT int CSharp_MILThread_NFTXMLTrainPoll() { return 0; }
EXPORT swig_bool CSharp_MILThread_GetNFTLoadingFlag() { return 0; }

// ---------------------------------------------------------------------------------------------
// Marker frames

static bool LoadFrame(int idx, const char *img, const char *finger, int cubeIdx, float cubeSize, bool highRes, bool isAsset,
                      VecSubMarker *subs, ColFlagRegion *col) {
    Frame f;
    f.FrameIndex = idx < 0 ? 0 : idx;
    f.ImgPath = S(img);
    f.FingerPath = S(finger);
    f.CubeIdx = cubeIdx;
    f.CubeSize = cubeSize;
    f.HighRes = highRes;
    f.IsAsset = isAsset;
    if (subs) for (size_t i = 0; i < subs->size(); ++i) f.SubMarkers.push_back((*subs)[i]);
    if (col) { f.HasColFlag = true; f.ColFlag = *col; }
    std::string file = FindImage(f.ImgPath, isAsset);
    bool read = ImageSize(file, f.ImgWidth, f.ImgHeight);
    if (!read) f.ImgWidth = f.ImgHeight = 0;
    for (auto &g : g_frames)
        if (g.FrameIndex == f.FrameIndex && g.ImgPath == f.ImgPath && g.CubeIdx == f.CubeIdx) { g = f; return read; }
    g_frames.push_back(f);
    if (read) Log("LoadFrame %d %s (%dx%d)", f.FrameIndex, f.ImgPath.c_str(), f.ImgWidth, f.ImgHeight);
    else if (!f.ImgPath.empty()) Log("LoadFrame %d %s: no image", f.FrameIndex, f.ImgPath.c_str());
    return read;
}
EXPORT swig_bool CSharp_MILThread_LoadFrame__SWIG_0(int i, const char *p, const char *fp, int c, float s, swig_bool h, swig_bool a, void *sm, void *cf) { return LoadFrame(i, p, fp, c, s, B(h), B(a), (VecSubMarker *)sm, (ColFlagRegion *)cf); }
EXPORT swig_bool CSharp_MILThread_LoadFrame__SWIG_1(int i, const char *p, const char *fp, int c, float s, swig_bool h, swig_bool a, void *sm) { return LoadFrame(i, p, fp, c, s, B(h), B(a), (VecSubMarker *)sm, nullptr); }
EXPORT swig_bool CSharp_MILThread_LoadFrame__SWIG_2(int i, const char *p, const char *fp, int c, float s, swig_bool h, swig_bool a) { return LoadFrame(i, p, fp, c, s, B(h), B(a), nullptr, nullptr); }
EXPORT swig_bool CSharp_MILThread_LoadFrame__SWIG_3(int i, const char *p, const char *fp, int c, float s, swig_bool h) { return LoadFrame(i, p, fp, c, s, B(h), true, nullptr, nullptr); }
EXPORT swig_bool CSharp_MILThread_LoadFrame__SWIG_4(int i, const char *p, const char *fp, int c, float s) { return LoadFrame(i, p, fp, c, s, false, true, nullptr, nullptr); }
EXPORT swig_bool CSharp_MILThread_LoadFrame__SWIG_5(int i, const char *p, const char *fp, int c) { return LoadFrame(i, p, fp, c, 65.0f, false, true, nullptr, nullptr); }

// ---------------------------------------------------------------------------------------------
// Results

EXPORT void CSharp_MILThread_RequestImg__SWIG_0(void *r, void *y, int w, int h) { (void)y; (void)w; (void)h; if (r) Track(*(TrackResults *)r); }
EXPORT void CSharp_MILThread_RequestImg__SWIG_1(void *r, void *y, int w) { (void)y; (void)w; if (r) Track(*(TrackResults *)r); }
EXPORT void CSharp_MILThread_RequestImg__SWIG_2(void *r, void *y) { (void)y; if (r) Track(*(TrackResults *)r); }
EXPORT void CSharp_MILThread_RequestImg__SWIG_3(void *r) { if (r) Track(*(TrackResults *)r); }
EXPORT void *CSharp_MILThread_RequestImgPtrDirect() {
    if (g_cam.Image.empty()) RenderCamera(nullptr);
    return g_cam.Image.data();
}
// The stand-in camera has no depth sensor: the layer stays as the caller left it.
EXPORT void CSharp_MILThread_RequestDepthLayerPtr(void *p, int texWidth) { (void)p; (void)texWidth; }
// Marker in-paint mask (Width*Height bytes): the seen marker's area.
EXPORT void CSharp_MILThread_RequestMarkerInPaintMaskPtr(void *p) {
    if (!p) return;
    unsigned char *m = (unsigned char *)p;
    memset(m, 0, (size_t)g_cam.Width * g_cam.Height);
    if (!g_seenFound || !g_run.MarkerInPaint) return;
    int x0 = std::max(0, (int)g_seenCorners[0].x), y0 = std::max(0, (int)g_seenCorners[0].y);
    int x1 = std::min(g_cam.Width, (int)g_seenCorners[2].x), y1 = std::min(g_cam.Height, (int)g_seenCorners[2].y);
    for (int y = y0; y < y1; ++y) memset(m + (size_t)y * g_cam.Width + x0, 255, std::max(0, x1 - x0));
}

EXPORT void *CSharp_new_milTrackResults() { return new TrackResults(); }
EXPORT void CSharp_delete_milTrackResults(void *p) { delete (TrackResults *)p; }
EXPORT void CSharp_delete_milTrackResult(void *p) { delete (TrackResult *)p; }

#define GETV(cls, type, field, ret) \
    EXPORT ret CSharp_##cls##_##field##_get(void *self) { return self ? (ret)((type *)self)->field : (ret)0; }
#define GETP(cls, type, field) \
    EXPORT void *CSharp_##cls##_##field##_get(void *self) { return self ? (void *)&((type *)self)->field : nullptr; }
#define SETV(cls, type, field, arg) \
    EXPORT void CSharp_##cls##_##field##_set(void *self, arg v) { if (self) ((type *)self)->field = v; }
#define SETB(cls, type, field) \
    EXPORT void CSharp_##cls##_##field##_set(void *self, swig_bool v) { if (self) ((type *)self)->field = B(v); }
#define SETP(cls, type, field, ftype) \
    EXPORT void CSharp_##cls##_##field##_set(void *self, void *v) { if (self && v) ((type *)self)->field = *(ftype *)v; }
#define DELETE(cls, type) \
    EXPORT void CSharp_delete_##cls(void *p) { delete (type *)p; }

GETV(milTrackResults, TrackResults, IsNew, swig_bool)
GETP(milTrackResults, TrackResults, QRID)
GETP(milTrackResults, TrackResults, BarcodeID)
GETP(milTrackResults, TrackResults, Stats)
GETP(milTrackResults, TrackResults, Faces)
GETP(milTrackResults, TrackResults, Face3D)
GETP(milTrackResults, TrackResults, GyroStabDisplacement)
GETP(milTrackResults, TrackResults, VidReg)
GETP(milTrackResults, TrackResults, Vec)
GETV(milTrackResults, TrackResults, RecognitionID, int)
GETP(milTrackResults, TrackResults, SetRecognitionIDs)
GETP(milTrackResults, TrackResults, setProIds)
GETV(milTrackResults, TrackResults, IsRecognitionAim, swig_bool)

GETV(milTrackResult, TrackResult, FoundFlag, swig_bool)
GETV(milTrackResult, TrackResult, FingerActivatedFlag, swig_bool)
GETV(milTrackResult, TrackResult, FoundColFlag, swig_bool)
GETP(milTrackResult, TrackResult, FrameT)
GETP(milTrackResult, TrackResult, MarkerT)
GETP(milTrackResult, TrackResult, MarkerSize)
GETP(milTrackResult, TrackResult, Corners)
EXPORT void *CSharp_milTrackResult_MarkerEvents_get(void *self) { return self ? (void *)&((TrackResult *)self)->Events : nullptr; }
GETP(milTrackResult, TrackResult, FingerPos)
GETV(milTrackResult, TrackResult, FingerRegionIdx, int)
GETV(milTrackResult, TrackResult, PageIdx, int)

GETP(milTransform, Transform, Pos)
GETP(milTransform, Transform, Rot)
DELETE(milTransform, Transform)
GETV(milSize, Size, Width, int)
GETV(milSize, Size, Height, int)
DELETE(milSize, Size)
GETV(tellalorPoint2D, Point2D, x, double)
GETV(tellalorPoint2D, Point2D, y, double)
SETV(tellalorPoint2D, Point2D, x, double)
SETV(tellalorPoint2D, Point2D, y, double)
DELETE(tellalorPoint2D, Point2D)
GETV(tellalorPoint3D, Point3D, X, double)
GETV(tellalorPoint3D, Point3D, Y, double)
GETV(tellalorPoint3D, Point3D, Z, double)
SETV(tellalorPoint3D, Point3D, X, double)
SETV(tellalorPoint3D, Point3D, Y, double)
SETV(tellalorPoint3D, Point3D, Z, double)
DELETE(tellalorPoint3D, Point3D)
GETV(tellalorQuat, Quat, r, double)
GETV(tellalorQuat, Quat, i, double)
GETV(tellalorQuat, Quat, j, double)
GETV(tellalorQuat, Quat, k, double)
DELETE(tellalorQuat, Quat)
GETV(tellalorMarkerEvents, MarkerEvents, TopFace, int)
GETP(tellalorMarkerEvents, MarkerEvents, CubeIndexNearEvent)
DELETE(tellalorMarkerEvents, MarkerEvents)
GETV(tellalorNFTStats, NFTStats, Matches, float)
GETV(tellalorNFTStats, NFTStats, Coverage, float)
GETV(tellalorNFTStats, NFTStats, Overall, float)
DELETE(tellalorNFTStats, NFTStats)
GETP(tellalorFaceResults, FaceResults, Results)
DELETE(tellalorFaceResults, FaceResults)
GETV(tellalorFaceResult, FaceResult, ID, int)
GETP(tellalorFaceResult, FaceResult, Pos)
GETP(tellalorFaceResult, FaceResult, Pos3D)
GETV(tellalorFaceResult, FaceResult, Size, int)
DELETE(tellalorFaceResult, FaceResult)
GETV(tellalorFace3DResult, Face3DResult, Found, swig_bool)
GETP(tellalorFace3DResult, Face3DResult, Pos)
GETP(tellalorFace3DResult, Face3DResult, Rot)
GETP(tellalorFace3DResult, Face3DResult, Face3DPts)
DELETE(tellalorFace3DResult, Face3DResult)
GETV(tellalorVidActivatedRegion, VidActivatedRegion, SequenceIdx, int)
GETV(tellalorVidActivatedRegion, VidActivatedRegion, RegionIdx, int)
GETV(tellalorVidActivatedRegion, VidActivatedRegion, Dir, int)
DELETE(tellalorVidActivatedRegion, VidActivatedRegion)

// ---------------------------------------------------------------------------------------------
// Vectors

#define VEC_SIZE(cls, type) \
    EXPORT unsigned int CSharp_##cls##_size(void *self) { return self ? (unsigned int)((type *)self)->size() : 0; }
// out of range: the element's default (SWIG's exception callbacks are not registered by the binding)
#define VEC_VALUE(cls, type, ret) \
    VEC_SIZE(cls, type) \
    DELETE(cls, type) \
    EXPORT ret CSharp_##cls##_getitem(void *self, int i) { type *v = (type *)self; return (v && i >= 0 && (size_t)i < v->size()) ? (ret)(*v)[i] : (ret)0; }
#define VEC_OBJECT(cls, type) \
    VEC_SIZE(cls, type) \
    DELETE(cls, type) \
    EXPORT void *CSharp_##cls##_getitem(void *self, int i) { type *v = (type *)self; return (v && i >= 0 && (size_t)i < v->size()) ? (void *)&(*v)[i] : nullptr; }

VEC_VALUE(vecUChar, VecUChar, unsigned char)
VEC_VALUE(vecFlt, VecFlt, float)
VEC_VALUE(vecInt, VecInt, int)
VEC_OBJECT(vecPt2D, StableVec<Point2D>)
VEC_OBJECT(vecPt3D, StableVec<Point3D>)
VEC_OBJECT(vecSize, StableVec<Size>)
VEC_OBJECT(vecResult, StableVec<TrackResult>)
EXPORT unsigned int CSharp_vecResult_capacity(void *self) { return self ? (unsigned int)((StableVec<TrackResult> *)self)->capacity() : 0; }
EXPORT void CSharp_vecResult_reserve(void *self, unsigned int n) { if (self && n > ((StableVec<TrackResult> *)self)->reserved) ((StableVec<TrackResult> *)self)->reserved = n; }
VEC_OBJECT(vecTransform, StableVec<Transform>)
VEC_OBJECT(vecVidActivatedRegion, StableVec<VidActivatedRegion>)
VEC_OBJECT(vecFaceResults, StableVec<FaceResult>)
EXPORT void *CSharp_new_vecString__SWIG_0() { return new VecString(); }
VEC_SIZE(vecString, VecString)
DELETE(vecString, VecString)
EXPORT void CSharp_vecString_Add(void *self, const char *x) { if (self) ((VecString *)self)->push(S(x)); }
EXPORT void *CSharp_new_vecSubMarker__SWIG_0() { return new VecSubMarker(); }
DELETE(vecSubMarker, VecSubMarker)
DELETE(vecPt2DArrs, VecPt2DArrs)

// float arrays (a CalibTransform's Data)
EXPORT float CSharp_ArrFlt_getitem(void *self, int i) { return self ? ((float *)self)[i] : 0.0f; }
EXPORT void CSharp_ArrFlt_setitem(void *self, int i, float v) { if (self) ((float *)self)[i] = v; }
EXPORT void CSharp_delete_ArrFlt(void *p) { delete[] (float *)p; }

// ---------------------------------------------------------------------------------------------
// Options

EXPORT void *CSharp_Options_get() { return &g_options; }
EXPORT void CSharp_Options_set(void *v) { if (v) g_options = *(TrackOptions *)v; }
DELETE(tellalorTrackOptions, TrackOptions)

EXPORT void CSharp_tellalorTrackOptions_UpdateTrackOptions(void *self, int track, int debug) {
    if (!self) return;
    ((TrackOptions *)self)->Track = track;
    ((TrackOptions *)self)->Debug = debug;
}
// Clearing the options releases the loaded markers with them.
EXPORT void CSharp_tellalorTrackOptions_Clear(void *self) {
    if (!self) return;
    TrackOptions *o = (TrackOptions *)self;
    o->Track = o->Debug = 0;
    o->NFTBasedMode = 0;
    o->PoseCalibration = false;
    if (o == &g_options) g_frames.clear();
}
EXPORT unsigned int CSharp_tellalorTrackOptions_GetTrackOptions(void *self) { return self ? (unsigned int)((TrackOptions *)self)->Track : 0; }
EXPORT unsigned int CSharp_tellalorTrackOptions_GetDebugOptions(void *self) { return self ? (unsigned int)((TrackOptions *)self)->Debug : 0; }
#define OPTIS(name, bit) \
    EXPORT swig_bool CSharp_tellalorTrackOptions_TRACKOPT_IS_##name(void *self) { return self && (((TrackOptions *)self)->Track & bit) != 0; }
OPTIS(MIRROR, OPT_MIRROR)
OPTIS(TRACK_NORMAL, OPT_TRACK_NORMAL)
OPTIS(TRACK_NFT_BASED, OPT_TRACK_NFT_BASED)
static void SetNFTBased(void *self, int mode, int minKeyPts) {
    if (!self) return;
    ((TrackOptions *)self)->NFTBasedMode = mode;
    ((TrackOptions *)self)->NFTBasedMinKeyPts = minKeyPts;
}
EXPORT void CSharp_tellalorTrackOptions_SetNFTBasedParams__SWIG_0(void *self, int mode, int minKeyPts) { SetNFTBased(self, mode, minKeyPts); }
EXPORT void CSharp_tellalorTrackOptions_SetNFTBasedParams__SWIG_1(void *self, int mode) { SetNFTBased(self, mode, 0); }
EXPORT void CSharp_tellalorTrackOptions_SetNFTBasedParams__SWIG_2(void *self) { SetNFTBased(self, 0, 0); }

GETV(tellalorTrackOptions, TrackOptions, FilterRotWeight, double)
SETV(tellalorTrackOptions, TrackOptions, FilterRotWeight, double)
GETV(tellalorTrackOptions, TrackOptions, FilterTransWeight, double)
SETV(tellalorTrackOptions, TrackOptions, FilterTransWeight, double)
GETV(tellalorTrackOptions, TrackOptions, PoseCalibration, swig_bool)
SETB(tellalorTrackOptions, TrackOptions, PoseCalibration)
GETV(tellalorTrackOptions, TrackOptions, NFTBasedMode, int)
SETV(tellalorTrackOptions, TrackOptions, NFTBasedMode, int)
GETV(tellalorTrackOptions, TrackOptions, IsColAR, swig_bool)
SETB(tellalorTrackOptions, TrackOptions, IsColAR)
EXPORT void *CSharp_tellalorTrackOptions_NFTBasedDB_get(void *self) { return self ? (void *)&((TrackOptions *)self)->DB : nullptr; }
EXPORT void CSharp_tellalorTrackOptions_NFTBasedDB_set(void *self, void *v) { if (self && v) ((TrackOptions *)self)->DB = *(NFTBasedDB *)v; }
EXPORT void *CSharp_tellalorTrackOptions_VidRegParams_get(void *self) { return self ? (void *)&((TrackOptions *)self)->VidReg : nullptr; }
EXPORT void CSharp_tellalorTrackOptions_VidRegParams_set(void *self, void *v) { if (self && v) ((TrackOptions *)self)->VidReg = *(VidRegParams *)v; }
EXPORT void *CSharp_tellalorTrackOptions_FaceParams_get(void *self) { return self ? (void *)&((TrackOptions *)self)->Face : nullptr; }
EXPORT void CSharp_tellalorTrackOptions_FaceParams_set(void *self, void *v) { if (self && v) ((TrackOptions *)self)->Face = *(FaceParams *)v; }
EXPORT void *CSharp_tellalorTrackOptions_Recognizer_get(void *self) { return self ? (void *)&((TrackOptions *)self)->Recognizer : nullptr; }
EXPORT void CSharp_tellalorTrackOptions_Recognizer_set(void *self, void *v) { if (self && v) ((TrackOptions *)self)->Recognizer = *(Recognition *)v; }

// NFT database
DELETE(tellalorNFTBasedDB, NFTBasedDB)
static bool AddEntry(void *self, const char *path, const char *qr, double lat, double lon, bool isAsset) {
    if (!self || !path || !*path) return false;
    NFTEntry e;
    e.Path = path; e.QR = S(qr); e.Lat = lat; e.Lon = lon; e.IsAsset = isAsset;
    ((NFTBasedDB *)self)->Entries.push_back(e);
    return true;
}
EXPORT swig_bool CSharp_tellalorNFTBasedDB_AddNFT__SWIG_0(void *self, const char *p, swig_bool a) { return AddEntry(self, p, nullptr, 0, 0, B(a)); }
EXPORT swig_bool CSharp_tellalorNFTBasedDB_AddNFT__SWIG_1(void *self, const char *p) { return AddEntry(self, p, nullptr, 0, 0, true); }
EXPORT swig_bool CSharp_tellalorNFTBasedDB_AddQR__SWIG_0(void *self, const char *p, const char *qr, swig_bool a) { return AddEntry(self, p, qr, 0, 0, B(a)); }
EXPORT swig_bool CSharp_tellalorNFTBasedDB_AddQR__SWIG_1(void *self, const char *p, const char *qr) { return AddEntry(self, p, qr, 0, 0, true); }
EXPORT swig_bool CSharp_tellalorNFTBasedDB_AddGPSDD__SWIG_0(void *self, const char *p, double lat, double lon, swig_bool a) { return AddEntry(self, p, nullptr, lat, lon, B(a)); }
EXPORT swig_bool CSharp_tellalorNFTBasedDB_AddGPSDD__SWIG_1(void *self, const char *p, double lat, double lon) { return AddEntry(self, p, nullptr, lat, lon, true); }
EXPORT void CSharp_tellalorNFTBasedDB_Clear(void *self) { if (self) ((NFTBasedDB *)self)->Entries.clear(); }
EXPORT void CSharp_tellalorNFTBasedDB_SetGPSCurrDD(void *self, double lat, double lon) { if (self) { ((NFTBasedDB *)self)->CurrLat = lat; ((NFTBasedDB *)self)->CurrLon = lon; } }
EXPORT void CSharp_tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_0(void *self, double load, double unload) { if (self) { ((NFTBasedDB *)self)->LoadThreshold = load; ((NFTBasedDB *)self)->UnloadThreshold = unload; } }
EXPORT void CSharp_tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_1(void *self, double load) { if (self) ((NFTBasedDB *)self)->LoadThreshold = load; }
EXPORT void CSharp_tellalorNFTBasedDB_SetGPSLoadThresholds__SWIG_2(void *self) { (void)self; }

// video region and face parameters
DELETE(tellalorVidRegParams, VidRegParams)
static void TrackMotion2(void *self, int diff, double minP, double maxP, int thr, int cool, int flow) {
    if (!self) return;
    VidRegParams *p = (VidRegParams *)self;
    p->DiffThreshold = diff; p->MinPercent = minP; p->MaxPercent = maxP; p->Threshold = thr; p->Cooldown = cool; p->NumFlowTrack = flow;
}
EXPORT void CSharp_tellalorVidRegParams_SetParamTrackMotion2__SWIG_0(void *s, int a, double b, double c, int d, int e, int f) { TrackMotion2(s, a, b, c, d, e, f); }
EXPORT void CSharp_tellalorVidRegParams_SetParamTrackMotion2__SWIG_1(void *s, int a, double b, double c, int d, int e) { TrackMotion2(s, a, b, c, d, e, 3); }
EXPORT void CSharp_tellalorVidRegParams_SetParamTrackMotion2__SWIG_2(void *s, int a, double b, double c, int d) { TrackMotion2(s, a, b, c, d, 10, 3); }
EXPORT void CSharp_tellalorVidRegParams_SetParamTrackMotion2__SWIG_3(void *s, int a, double b, double c) { TrackMotion2(s, a, b, c, 1, 10, 3); }
EXPORT void CSharp_tellalorVidRegParams_SetParamTrackMotion2__SWIG_4(void *s, int a, double b) { TrackMotion2(s, a, b, 1.0, 1, 10, 3); }
EXPORT void CSharp_tellalorVidRegParams_SetParamTrackMotion2__SWIG_5(void *s, int a) { TrackMotion2(s, a, 0.1, 1.0, 1, 10, 3); }
EXPORT void CSharp_tellalorVidRegParams_SetParamTrackMotion2__SWIG_6(void *s) { TrackMotion2(s, 20, 0.1, 1.0, 1, 10, 3); }
DELETE(tellalorFaceParams, FaceParams)
static void FaceSet(void *self, int minS, int maxS, int nb, float scale, float skin) {
    if (!self) return;
    FaceParams *p = (FaceParams *)self;
    p->MinObjectSize = minS; p->MaxObjectSize = maxS; p->MinNeighbours = nb; p->ScaleFactor = scale; p->SkinAdjust = skin;
}
EXPORT void CSharp_tellalorFaceParams_SetParams__SWIG_0(void *s, int a, int b, int c, float d, float e) { FaceSet(s, a, b, c, d, e); }
EXPORT void CSharp_tellalorFaceParams_SetParams__SWIG_1(void *s, int a, int b, int c, float d) { FaceSet(s, a, b, c, d, 0.9f); }
EXPORT void CSharp_tellalorFaceParams_SetParams__SWIG_2(void *s, int a, int b, int c) { FaceSet(s, a, b, c, 1.1f, 0.9f); }
EXPORT void CSharp_tellalorFaceParams_SetParams__SWIG_3(void *s, int a, int b) { FaceSet(s, a, b, 4, 1.1f, 0.9f); }
EXPORT void CSharp_tellalorFaceParams_SetParams__SWIG_4(void *s, int a) { FaceSet(s, a, 80, 4, 1.1f, 0.9f); }
EXPORT void CSharp_tellalorFaceParams_SetParams__SWIG_5(void *s) { FaceSet(s, 15, 80, 4, 1.1f, 0.9f); }

// Recognition models: the stand-in's model file lists its marker images, one a line, after a header.
static const char *kRecognitionHeader = "milpc recognition model";
DELETE(tellalorRecognition, Recognition)
EXPORT swig_bool CSharp_tellalorRecognition_loadMarker(void *self, const char *path) {
    if (!self) return 0;
    Recognition *r = (Recognition *)self;
    std::ifstream f(S(path));
    if (!f) { Log("loadMarker: no model %s", S(path).c_str()); return 0; }
    std::string line;
    std::getline(f, line);
    int n = 0;
    if (line == kRecognitionHeader) { while (std::getline(f, line)) if (!line.empty()) ++n; }
    else n = -1;
    r->ModelPath = S(path);
    r->NumMarkers = n;
    r->Loaded = true;
    return 1;
}
EXPORT void CSharp_tellalorRecognition_clearMarker(void *self) {
    if (!self) return;
    Recognition *r = (Recognition *)self;
    r->ModelPath.clear(); r->NumMarkers = 0; r->Loaded = false;
}
EXPORT void CSharp_tellalorRecognition_setAim(void *self, int x, int y) {
    if (!self) return;
    Recognition *r = (Recognition *)self;
    r->HasAim = true; r->AimX = x; r->AimY = y;
}
EXPORT swig_bool CSharp_MILThread_NFTTrainMarkerForTextRecognition(void *images, const char *model) {
    VecString *v = (VecString *)images;
    if (!v || v->size() == 0 || !model) return 0;
    if (!DirOf(model).empty()) MakeDirs(DirOf(model));
    std::ofstream f(model);
    if (!f) return 0;
    f << kRecognitionHeader << "\n";
    for (size_t i = 0; i < v->size(); ++i) f << (*v)[i] << "\n";
    return (bool)f;
}
// NFT models: the model file names the trained image.
static bool TrainNFT(const char *img, const char *model) {
    if (!img || !model || !FileExists(img)) return false;
    if (!DirOf(model).empty()) MakeDirs(DirOf(model));
    std::ofstream f(model);
    f << "milpc nft model\n" << img << "\n";
    return (bool)f;
}
EXPORT swig_bool CSharp_MIL_TrainNFTModel__SWIG_0(const char *img, const char *model, void *subs) { (void)subs; return TrainNFT(img, model); }
EXPORT swig_bool CSharp_MIL_TrainNFTModel__SWIG_1(const char *img, const char *model) { return TrainNFT(img, model); }

// ---------------------------------------------------------------------------------------------
// Calibration, GPS, small structs

EXPORT void *CSharp_new_CalibTransform() { return new CalibTransform(); }
DELETE(CalibTransform, CalibTransform)
EXPORT void *CSharp_CalibTransform_Data_get(void *self) { return self ? (void *)((CalibTransform *)self)->Data : nullptr; }
EXPORT void CSharp_CalibTransform_Data_set(void *self, void *v) { if (self && v) memcpy(((CalibTransform *)self)->Data, v, sizeof(float) * 16); }
EXPORT void *CSharp_MILThread_GetCalibTransform() { return new CalibTransform(g_calib); }
EXPORT void CSharp_MILThread_Calibrate(void *c) { if (c) g_calib = *(CalibTransform *)c; }

EXPORT void *CSharp_new_milGPSLoc__SWIG_0() { return new GPSLoc(); }
DELETE(milGPSLoc, GPSLoc)
GETV(milGPSLoc, GPSLoc, Lat, float)
SETV(milGPSLoc, GPSLoc, Lat, float)
GETV(milGPSLoc, GPSLoc, Lon, float)
SETV(milGPSLoc, GPSLoc, Lon, float)
GETV(milGPSLoc, GPSLoc, HorizontalAccuracy, float)
SETV(milGPSLoc, GPSLoc, HorizontalAccuracy, float)
GETV(milGPSLoc, GPSLoc, TimeStamp, double)
SETV(milGPSLoc, GPSLoc, TimeStamp, double)
GETV(milGPSLoc, GPSLoc, Status, int)
SETV(milGPSLoc, GPSLoc, Status, int)
GETV(milGPSLoc, GPSLoc, Provider, int)
SETV(milGPSLoc, GPSLoc, Provider, int)
EXPORT void CSharp_MIL_GPSStart() { g_gps.Running = true; }
EXPORT void CSharp_MIL_GPSStop() { g_gps.Running = false; }
EXPORT swig_bool CSharp_MIL_GPSIsRunning() { return g_gps.Running; }
// This machine has no GPS receiver: a running GPS never gets a fix.
EXPORT void CSharp_MIL_GPSGetLoc(void *p) {
    if (!p) return;
    GPSLoc *l = (GPSLoc *)p;
    l->Set = false;
    l->Provider = GPS_PROV_UNKNOWN;
    l->Status = g_gps.Running ? GPS_ERROR_LOCATION_UNKNOWN : GPS_ERROR_OUT_OF_SERVICE;
}

DELETE(tellalorColFlagRegion, ColFlagRegion)
DELETE(tellalorSubMarker, SubMarker)

// ---------------------------------------------------------------------------------------------
// Camera images

static bool SaveCrop(const std::string &path, int x, int y, int w, int h) {
    if (g_cam.Image.empty()) RenderCamera(nullptr);
    if (w <= 0 || h <= 0) return false;
    std::vector<unsigned char> out((size_t)w * h * 4, 0);
    for (int j = 0; j < h; ++j)
        for (int i = 0; i < w; ++i) {
            int sx = x + i, sy = y + j;
            unsigned char *d = &out[((size_t)j * w + i) * 4];
            if (sx < 0 || sy < 0 || sx >= g_cam.Width || sy >= g_cam.Height) { d[3] = 255; continue; }
            memcpy(d, &g_cam.Image[((size_t)sy * g_cam.Width + sx) * 4], 4);
        }
    return WritePNG(path, w, h, out);
}
EXPORT swig_bool CSharp_MILThread_SaveCamImg__SWIG_0(const char *p, int x, int y, int w, int h, int orientation) { (void)orientation; return SaveCrop(S(p), x, y, w, h); }
EXPORT swig_bool CSharp_MILThread_SaveCamImg__SWIG_1(const char *p, int x, int y, int w, int h) { return SaveCrop(S(p), x, y, w, h); }
EXPORT swig_bool CSharp_MILThread_GetSaveCamImgFlag() { return 0; } // saving is done when SaveCamImg returns
// No QR code was ever decoded from the stand-in camera's image.
EXPORT swig_bool CSharp_MILThread_SaveLastQRImg(const char *p) { (void)p; return 0; }

// The marker area of a source image (RGBA, the corners' bounding box) scaled to w x h.
static std::vector<unsigned char> Warp(StableVec<Point2D> *corners, const unsigned char *src, int sw, int sh, int w, int h) {
    std::vector<unsigned char> out((size_t)w * h * 4, 255);
    double x0 = 0, y0 = 0, x1 = sw, y1 = sh;
    if (corners && corners->size() >= 4) {
        x0 = x1 = (*corners)[0].x; y0 = y1 = (*corners)[0].y;
        for (size_t q = 1; q < 4; ++q) {
            x0 = std::min(x0, (*corners)[q].x); x1 = std::max(x1, (*corners)[q].x);
            y0 = std::min(y0, (*corners)[q].y); y1 = std::max(y1, (*corners)[q].y);
        }
    }
    if (!src || sw <= 0 || sh <= 0) return out;
    for (int j = 0; j < h; ++j)
        for (int i = 0; i < w; ++i) {
            int sx = (int)(x0 + (x1 - x0) * (i + 0.5) / w), sy = (int)(y0 + (y1 - y0) * (j + 0.5) / h);
            if (sx < 0 || sy < 0 || sx >= sw || sy >= sh) continue;
            memcpy(&out[((size_t)j * w + i) * 4], src + ((size_t)sy * sw + sx) * 4, 4);
        }
    return out;
}
EXPORT swig_bool CSharp_MILThread_SaveTexImg(const char *path, int tw, int th, void *corners, void *src, int sw, int sh, const char *path2, int mw, int mh) {
    if (tw <= 0 || th <= 0) return 0;
    std::vector<unsigned char> tex = Warp((StableVec<Point2D> *)corners, (const unsigned char *)src, sw, sh, tw, th);
    bool ok = WritePNG(S(path), tw, th, tex);
    if (path2 && *path2 && mw > 0 && mh > 0)
        ok = WritePNG(S(path2), mw, mh, Warp((StableVec<Point2D> *)corners, (const unsigned char *)src, sw, sh, mw, mh)) && ok;
    return ok;
}
EXPORT swig_bool CSharp_MILThread_SaveMarker(const char *path, void *corners, void *src, int sw, int sh, int mw, int mh) {
    if (mw <= 0 || mh <= 0) return 0;
    return WritePNG(S(path), mw, mh, Warp((StableVec<Point2D> *)corners, (const unsigned char *)src, sw, sh, mw, mh));
}
// Recording video needs an encoder the stand-in does not have.
EXPORT swig_bool CSharp_MILThread_StartVidCapture(const char *p, int obj, int type) { (void)p; (void)obj; (void)type; Log("StartVidCapture: no video encoder"); return 0; }
EXPORT void *CSharp_MILThread_StopVidCapture__SWIG_0(int obj) { (void)obj; return new VecUChar(); }
EXPORT void *CSharp_MILThread_StopVidCapture__SWIG_1() { return new VecUChar(); }

// ---------------------------------------------------------------------------------------------
// Movie player

EXPORT void CSharp_MIL_MoviePlayerInit() { if (g_movie.Status == VID_STATUS_UNKNOWN) g_movie.Status = VID_STATUS_NO_FILE; }
EXPORT void CSharp_MIL_MoviePlayerStop() { if (!g_movie.File.empty()) g_movie.Status = VID_STATUS_STOPPED; }
EXPORT void CSharp_MIL_MoviePlayerPause() { if (g_movie.Status == VID_STATUS_PLAYING) g_movie.Status = VID_STATUS_PAUSED; }
EXPORT void CSharp_MIL_MoviePlayerPlay() { if (!g_movie.File.empty()) g_movie.Status = VID_STATUS_PLAYING; }
EXPORT void CSharp_MIL_MoviePlayerSetLoop(swig_bool l) { g_movie.Loop = B(l); }
EXPORT swig_bool CSharp_MIL_MoviePlayerGetLoop() { return g_movie.Loop; }
EXPORT int CSharp_MIL_MoviePlayerGetStatus() { return g_movie.Status; }
static void PlayFile(const char *path) {
    std::string p = S(path);
    if (!FileExists(p) && FileExists(AssetsDir() + "/" + p)) p = AssetsDir() + "/" + p;
    if (!FileExists(p)) { g_movie.File.clear(); g_movie.Status = VID_STATUS_NO_FILE; Log("MoviePlayer: no file %s", S(path).c_str()); return; }
    g_movie.File = p;
    g_movie.Status = VID_STATUS_PLAYING;
}
EXPORT void CSharp_MIL_MoviePlayerPlayFile__SWIG_0(const char *p, swig_bool iosAudio) { (void)iosAudio; PlayFile(p); }
EXPORT void CSharp_MIL_MoviePlayerPlayFile__SWIG_1(const char *p) { PlayFile(p); }

// ---------------------------------------------------------------------------------------------
// Android paths and the licence check

static void *Bytes(const std::string &s) {
    VecUChar *v = new VecUChar();
    for (unsigned char c : s) v->push(c);
    return v;
}
// The app's external files dir is always there on the device.
EXPORT void *CSharp_MIL_GetExternalFilesDirAndroid() { MakeDirs(ExternalFilesDir()); return Bytes(ExternalFilesDir()); }
EXPORT void *CSharp_MIL_ReadFileFromExternalStorageAndroid(const char *path) {
    VecUChar *v = new VecUChar();
    std::vector<unsigned char> d;
    if (ReadFile(S(path), d)) for (unsigned char c : d) v->push(c);
    return v;
}
static bool CopyAsset(const char *path, bool force) {
    std::string from = AssetsDir() + "/" + S(path), to = ExternalFilesDir() + "/" + S(path);
    if (!FileExists(from)) return false;
    if (FileExists(to) && !force) return true;
    return CopyFile(from, to);
}
EXPORT swig_bool CSharp_MIL_CopyAssetsToExternalFilesDirAndroid__SWIG_0(const char *p, swig_bool force) { return CopyAsset(p, B(force)); }
EXPORT swig_bool CSharp_MIL_CopyAssetsToExternalFilesDirAndroid__SWIG_1(const char *p) { return CopyAsset(p, false); }
EXPORT void CSharp_MIL_WriteScreenShotToAlbumAndroid(const char *path) {
    std::string p = S(path);
    if (!CopyFile(p, AlbumDir() + "/" + NameOf(p))) Log("WriteScreenShotToAlbum: cannot copy %s", p.c_str());
}
// The licence (watermark) check: this copy is not licensed, whatever the pass data says.
EXPORT void CSharp_MIL_WatermarkCheck(const char *data) {
    (void)data;
    g_watermarkRefused = true;
    Log("WatermarkCheck: refused, the camera image carries the watermark");
    fprintf(stderr, "[milpc] WatermarkCheck: refused\n");
}

// ---------------------------------------------------------------------------------------------
// A face in view (MIL_StandIn_SeeFace, the stand-in's own entry point): the face trackers report it while they run.
// A face is 150 mm wide; its place in the picture and its width in pixels give its distance (the focal length
// is the image width). The 3D face's 30 points: around the right eye (0-4, 4 its centre), the left eye (5-9, 9 its
// centre), along the jaw (10-23), the mouth's centre (24) and down the nose (25-29, 28 its tip).

static const double FaceWidthMM = 150.0;
static bool g_faceInView = false;
static double g_faceX = 0, g_faceY = 0, g_faceSize = 0;
static std::string g_faceLogged; // what the face debug output last said

static void FacePoints(StableVec<Point3D> &pts, const Point3D &head, double w) {
    pts.resize(30);
    for (int e = 0; e < 2; ++e) {
        double cx = (e == 0 ? -0.2 : 0.2) * w, cy = -0.1 * w;
        for (int i = 0; i < 4; ++i) {
            double a = i * M_PI / 2;
            pts[e * 5 + i] = {head.X + cx + 0.05 * w * std::cos(a), head.Y + cy + 0.03 * w * std::sin(a), head.Z};
        }
        pts[e * 5 + 4] = {head.X + cx, head.Y + cy, head.Z};
    }
    for (int i = 0; i < 14; ++i) {
        double a = M_PI * i / 13;
        pts[10 + i] = {head.X - 0.5 * w * std::cos(a), head.Y + 0.45 * w * std::sin(a), head.Z + 0.1 * w};
    }
    pts[24] = {head.X, head.Y + 0.25 * w, head.Z - 0.02 * w};
    for (int i = 0; i < 5; ++i) pts[25 + i] = {head.X, head.Y - 0.05 * w + 0.05 * w * i, head.Z - 0.03 * w * i};
    pts[28] = {head.X, head.Y + 0.1 * w, head.Z - 0.12 * w};
}

static void ReportFace(TrackResults &R) {
    bool seen = g_faceInView && g_cam.Running;
    Point3D head;
    if (seen) {
        double f = g_cam.Width;
        head.Z = f * FaceWidthMM / g_faceSize;
        head.X = (g_faceX - g_cam.Width / 2.0) * head.Z / f;
        head.Y = (g_faceY - g_cam.Height / 2.0) * head.Z / f;
    }
    if (g_run.FaceTrack && seen) {
        FaceResult face;
        face.Pos = {g_faceX, g_faceY};
        face.Size = (int)std::lround(g_faceSize);
        face.Pos3D = head;
        R.Faces.Results.push(face);
    }
    if (g_run.Face3DTrack && seen) {
        R.Face3D.Found = true;
        R.Face3D.Pos = head;
        R.Face3D.Rot = {0, 0, 0, -1}; // facing the camera
        FacePoints(R.Face3D.Face3DPts, head, FaceWidthMM);
    }
    if ((g_set.FaceDebug || g_set.Face3DDebug) && (g_run.FaceTrack || g_run.Face3DTrack)) {
        char said[160] = "Face: none";
        if (seen) snprintf(said, sizeof said, "Face: at (%.0f, %.0f), %.0f px wide, head at (%.0f, %.0f, %.0f) mm", g_faceX, g_faceY, g_faceSize, head.X, head.Y, head.Z);
        if (g_faceLogged != said) Log("%s", said);
        g_faceLogged = said;
    }
}

// A face with its centre at (x, y) in the camera's picture (pixels, y down) and size pixels wide; size 0: no face.
EXPORT void MIL_StandIn_SeeFace(float x, float y, float size) {
    g_faceInView = size > 0;
    g_faceX = x;
    g_faceY = y;
    g_faceSize = size;
}
