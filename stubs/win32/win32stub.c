/*
 * Stand-in for the Windows API (kernel32, shell32, user32) under Mono, off Windows.
 * It exports only the functions that BrameZo.Tools.Interop imports, under the names Mono
 * looks up, and does their work on a POSIX file system:
 * - a junction is kept as a symbolic link: FSCTL_SET_REPARSE_POINT replaces the empty folder by a
 *   symlink to the substitute name, FSCTL_GET_REPARSE_POINT reads it back (readlink);
 * - RemoveDirectoryW removes a symlink or an empty folder;
 * - GetDriveTypeW answers DRIVE_FIXED for an existing folder;
 * - SHGetFileInfoW gives a blank icon made through libgdiplus, DestroyIcon frees it.
 * A failing call returns the Windows failure value and leaves the Windows error code in errno,
 * which Mono hands to Marshal.GetLastWin32Error().
 * BrameZo.Tools.dll.config sends kernel32.dll, shell32.dll and user32.dll here.
 */
#include <errno.h>
#include <iconv.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define INVALID_HANDLE_VALUE ((void *) -1)
#define FSCTL_SET_REPARSE_POINT 0x000900A4
#define FSCTL_GET_REPARSE_POINT 0x000900A8
#define IO_REPARSE_TAG_MOUNT_POINT 0xA0000003
#define DRIVE_NO_ROOT_DIR 1
#define DRIVE_FIXED 3
#define SHGFI_ICON 0x100
#define SHGFI_SMALLICON 0x1
#define PixelFormat32bppARGB 0x26200A

#define ERROR_INVALID_FUNCTION 1
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_PATH_NOT_FOUND 3
#define ERROR_ACCESS_DENIED 5
#define ERROR_GEN_FAILURE 31
#define ERROR_DIR_NOT_EMPTY 145
#define ERROR_ALREADY_EXISTS 183
#define ERROR_MORE_DATA 234
#define ERROR_NOT_A_REPARSE_POINT 4390

static const char prefix[] = "\\??\\";

/* libgdiplus, as System.Drawing uses it under Mono. */
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
int GdipCreateHICONFromBitmap(void *bitmap, void **hicon);
int GdipDisposeImage(void *image);

/* Fails with the Windows error code for the errno left by the last POSIX call. */
static int fail(int error)
{
	if (error == 0)
		switch (errno) {
		case ENOENT: error = ERROR_FILE_NOT_FOUND; break;
		case ENOTDIR: error = ERROR_PATH_NOT_FOUND; break;
		case EACCES: case EPERM: case EROFS: error = ERROR_ACCESS_DENIED; break;
		case ENOTEMPTY: error = ERROR_DIR_NOT_EMPTY; break;
		case EEXIST: error = ERROR_ALREADY_EXISTS; break;
		default: error = ERROR_GEN_FAILURE;
		}
	errno = error;
	return 0;
}

/* Converts between UTF-16 and UTF-8; the result is null-terminated and freed by the caller. */
static char *convert(const char *to, const char *from, const char *in, size_t inLength, size_t *outLength)
{
	size_t room = inLength * 2 + 4, left = room;
	char *out = calloc(room, 1), *next = out;
	iconv_t cd = iconv_open(to, from);
	iconv(cd, (char **) &in, &inLength, &next, &left);
	iconv_close(cd);
	if (outLength)
		*outLength = next - out;
	return out;
}

static char *utf8(const uint16_t *text)
{
	size_t length = 0;
	while (text[length])
		length++;
	return convert("UTF-8", "UTF-16LE", (const char *) text, length * 2, NULL);
}

/* A handle is the path that CreateFileW opened. */
void *CreateFileW(const uint16_t *name, uint32_t access, uint32_t share, void *security, uint32_t disposition, uint32_t flags, void *templateFile)
{
	struct stat st;
	char *path = utf8(name);
	if (lstat(path, &st) != 0) {
		free(path);
		fail(0);
		return INVALID_HANDLE_VALUE;
	}
	return path;
}

int CloseHandle(void *handle)
{
	free(handle);
	return 1;
}

static int setReparsePoint(const char *path, const uint8_t *in, uint32_t inSize)
{
	uint16_t offset, length;
	char *target;
	if (inSize < 16 || *(const uint32_t *) in != IO_REPARSE_TAG_MOUNT_POINT)
		return fail(ERROR_INVALID_FUNCTION);
	memcpy(&offset, in + 8, 2);
	memcpy(&length, in + 10, 2);
	target = convert("UTF-8", "UTF-16LE", (const char *) in + 16 + offset, length, NULL);
	if (rmdir(path) != 0) {
		free(target);
		return fail(0);
	}
	if (symlink(strncmp(target, prefix, 4) == 0 ? target + 4 : target, path) != 0) {
		int error = errno;
		mkdir(path, 0777);
		free(target);
		errno = error;
		return fail(0);
	}
	free(target);
	return 1;
}

static int getReparsePoint(const char *path, uint8_t *out, uint32_t outSize, uint32_t *returned)
{
	char link[4096 + sizeof prefix];
	ssize_t length = readlink(path, link + 4, 4096);
	size_t substituteLength, printLength;
	char *substitute, *print;
	uint16_t header[4];
	uint32_t tag = IO_REPARSE_TAG_MOUNT_POINT, size;
	if (length < 0)
		return fail(errno == EINVAL ? ERROR_NOT_A_REPARSE_POINT : 0);
	memcpy(link, prefix, 4);
	link[length + 4] = 0;
	substitute = convert("UTF-16LE", "UTF-8", link, length + 4, &substituteLength);
	print = convert("UTF-16LE", "UTF-8", link + 4, length, &printLength);
	size = 16 + substituteLength + 2 + printLength + 2;
	if (outSize < size) {
		free(substitute);
		free(print);
		return fail(ERROR_MORE_DATA);
	}
	/* ReparseDataLength, Reserved, then the names' offsets and lengths in PathBuffer. */
	header[0] = size - 8;
	header[1] = 0;
	memcpy(out, &tag, 4);
	memcpy(out + 4, header, 4);
	header[0] = 0;
	header[1] = substituteLength;
	header[2] = substituteLength + 2;
	header[3] = printLength;
	memcpy(out + 8, header, 8);
	memset(out + 16, 0, size - 16);
	memcpy(out + 16, substitute, substituteLength);
	memcpy(out + 16 + substituteLength + 2, print, printLength);
	free(substitute);
	free(print);
	*returned = size;
	return 1;
}

int DeviceIoControl(void *handle, uint32_t code, void *in, uint32_t inSize, void *out, uint32_t outSize, uint32_t *returned, void *overlapped)
{
	*returned = 0;
	if (code == FSCTL_SET_REPARSE_POINT)
		return setReparsePoint(handle, in, inSize);
	if (code == FSCTL_GET_REPARSE_POINT)
		return getReparsePoint(handle, out, outSize, returned);
	return fail(ERROR_INVALID_FUNCTION);
}

int RemoveDirectoryW(const uint16_t *name)
{
	struct stat st;
	char *path = utf8(name);
	int removed = lstat(path, &st) == 0 && (S_ISLNK(st.st_mode) ? unlink(path) : rmdir(path)) == 0;
	if (!removed)
		fail(0);
	free(path);
	return removed;
}

uint32_t GetDriveTypeW(const uint16_t *root)
{
	struct stat st;
	char *path = utf8(root);
	int isFolder = stat(path, &st) == 0 && S_ISDIR(st.st_mode);
	free(path);
	return isFolder ? DRIVE_FIXED : DRIVE_NO_ROOT_DIR;
}

/* SHFILEINFOW starts with its HICON. */
uintptr_t SHGetFileInfoW(const uint16_t *path, uint32_t attributes, void **info, uint32_t infoSize, uint32_t flags)
{
	int size = (flags & SHGFI_SMALLICON) ? 16 : 32;
	void *bitmap = NULL;
	if (!(flags & SHGFI_ICON))
		return 1;
	*info = NULL;
	if (GdipCreateBitmapFromScan0(size, size, 0, PixelFormat32bppARGB, NULL, &bitmap) != 0)
		return 0;
	GdipCreateHICONFromBitmap(bitmap, info);
	GdipDisposeImage(bitmap);
	return *info != NULL;
}

int DestroyIcon(void *icon)
{
	return GdipDisposeImage(icon) == 0;
}
