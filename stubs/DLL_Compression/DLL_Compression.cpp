// Stand-in for DLL_Compression.dll (a native library, not served here): ShowCompressedModal packs or unpacks a
// stored request-form document, written from CtrlStartReportApply's calls. The packed form is gzip.
#include <cstdio>
#include <string>
#include <zlib.h>

// Joins folder and file name; Windows separators become '/'.
static std::string PathOf(const char* dir, const char* name)
{
    std::string path = std::string(dir) + name;
    for (size_t i = 0; i < path.size(); i++)
    {
        if (path[i] == '\\')
        {
            path[i] = '/';
        }
    }
    return path;
}

// Operation "1" unpacks dir+inFile into dir+outFile (a file that is not gzip is copied as it is);
// "0" packs dir+inFile into dir+outFile. Returns nonzero on success.
extern "C" int ShowCompressedModal(const char* dir, const char* inFile, const char* outFile, const char* operClass)
{
    bool unpack = operClass[0] == '1';
    std::string in = PathOf(dir, inFile);
    std::string out = PathOf(dir, outFile);
    FILE* plain = fopen(unpack ? out.c_str() : in.c_str(), unpack ? "wb" : "rb");
    if (plain == NULL)
    {
        return 0;
    }
    gzFile packed = gzopen(unpack ? in.c_str() : out.c_str(), unpack ? "rb" : "wb");
    if (packed == NULL)
    {
        fclose(plain);
        return 0;
    }
    char buffer[65536];
    bool ok = true;
    int n;
    if (unpack)
    {
        while ((n = gzread(packed, buffer, sizeof buffer)) > 0)
        {
            ok = ok && fwrite(buffer, 1, n, plain) == (size_t)n;
        }
        ok = ok && n == 0;
    }
    else
    {
        size_t read;
        while ((read = fread(buffer, 1, sizeof buffer, plain)) > 0)
        {
            ok = ok && gzwrite(packed, buffer, (unsigned)read) == (int)read;
        }
    }
    ok = gzclose(packed) == Z_OK && ok;
    ok = fclose(plain) == 0 && ok;
    return ok ? 1 : 0;
}
