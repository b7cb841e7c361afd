/*
 * The stand-in for the Windows HID/SetupAPI entry points (hid.dll, setupapi.dll, kernel32.dll,
 * user32.dll) that the firmware update calls, and for the radio's HID
 * bootloader (VID_A5A5&PID_5A5A) that UsbUpdateControl updates. Mono loads it through the
 * <dllmap> lines of src/App.config. The device is present only when the environment variable
 * STANDIN_HID names an existing folder. The data bytes of a write, as many as the write command
 * announces, are written there as firmware.bin; bootloader.log gets one line per step. A step
 * (flash-size, version, erase, write, data) named in the file "refuse" there is refused.
 *
 * Mono's FileStream accepts only handles that Mono opened itself, so CreateFile has Mono open
 * /dev/null (System.IO.MonoIO.Open, through the runtime's embedding API, inside a region where the
 * calling thread may run managed code again) and puts one end of a
 * SOCK_SEQPACKET socket pair on that descriptor; a thread serves the other end as the bootloader.
 *
 * Reports, host to device (60 bytes): [0] 1 command / 2 data, [2] command, [4] index, [5] flag,
 * [7] word count, [8..] words (little-endian); data reports carry [2] byte count, bytes from [4].
 * Device to host (32 bytes): [0] 1, [2] command, [4] kind (0xA7 read, 0xA0 done),
 * [7] word count + 1, [8..11] status (0 = ok), [12..] words.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

#define VENDOR_ID 0xA5A5
#define PRODUCT_ID 0x5A5A
#define VERSION_NUMBER 0x0100
#define OUTPUT_LENGTH 60
/* Shorter than the 60-byte output reports: Mono's FileStream, whose buffer is this length, sends
 * a write straight on only when it is longer than the buffer. */
#define INPUT_LENGTH 32
#define FLASH_BLOCK_SIZE 1024
#define FIRMWARE_VERSION 0x00010000u
#define DATA_BYTES 56

static const char DevicePath[] =
	"\\\\?\\hid#vid_a5a5&pid_5a5a#standin#{4d1e55b2-f16f-11cf-88cb-001111000030}";
static const uint8_t HidGuid[16] = {
	0xb2, 0x55, 0x1e, 0x4d, 0x6f, 0xf1, 0xcf, 0x11, 0x88, 0xcb, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30
};

typedef struct {
	int32_t Size;
	uint8_t InterfaceClassGuid[16];
	int32_t Flags;
	int32_t Reserved;
} DeviceInterfaceData;

typedef struct {
	uint32_t Size;
	uint16_t VendorID;
	uint16_t ProductID;
	uint16_t VersionNumber;
} HiddAttributes;

/* Only the leading fields of HIDP_CAPS: the managed struct (PageSetup) is shorter than the real
 * one, so nothing past these is written. */
typedef struct {
	uint16_t Usage;
	uint16_t UsagePage;
	uint16_t InputReportByteLength;
	uint16_t OutputReportByteLength;
	uint16_t FeatureReportByteLength;
} HidpCapsHead;

static int device_info_list;
static int preparsed_data;
static int notification;

static const char *device_folder(void)
{
	const char *dir = getenv("STANDIN_HID");
	struct stat st;
	if (dir == NULL || *dir == 0 || stat(dir, &st) != 0 || !S_ISDIR(st.st_mode))
		return NULL;
	return dir;
}

static void log_step(const char *fmt, ...) __attribute__((format(printf, 1, 2)));

static void log_step(const char *fmt, ...)
{
	const char *dir = device_folder();
	char path[4096];
	FILE *f;
	va_list ap;
	if (dir == NULL)
		return;
	snprintf(path, sizeof path, "%s/bootloader.log", dir);
	f = fopen(path, "a");
	if (f == NULL)
		return;
	va_start(ap, fmt);
	vfprintf(f, fmt, ap);
	va_end(ap);
	fputc('\n', f);
	fclose(f);
}

/* A refused step is answered with status 1 instead of 0. */
static int refused(const char *step)
{
	const char *dir = device_folder();
	char path[4096], text[64] = {0};
	FILE *f;
	if (dir == NULL)
		return 0;
	snprintf(path, sizeof path, "%s/refuse", dir);
	f = fopen(path, "r");
	if (f == NULL)
		return 0;
	if (fgets(text, sizeof text, f) == NULL)
		text[0] = 0;
	fclose(f);
	text[strcspn(text, " \r\n")] = 0;
	return strcmp(text, step) == 0;
}

static uint32_t word_at(const uint8_t *p)
{
	return p[0] | (p[1] << 8) | (p[2] << 16) | ((uint32_t)p[3] << 24);
}

static void put_word(uint8_t *p, uint32_t v)
{
	p[0] = v;
	p[1] = v >> 8;
	p[2] = v >> 16;
	p[3] = v >> 24;
}

static void reply(int fd, const uint8_t *request, uint8_t kind, const char *step, uint32_t word)
{
	uint8_t report[INPUT_LENGTH] = {0};
	report[0] = 1;
	report[2] = request[2];
	report[4] = kind;
	report[7] = 2;
	put_word(report + 8, refused(step) ? 1 : 0);
	put_word(report + 12, word);
	send(fd, report, sizeof report, MSG_NOSIGNAL);
}

static void save_image(const uint8_t *image, uint32_t length)
{
	const char *dir = device_folder();
	char path[4096];
	FILE *f;
	if (dir == NULL)
		return;
	snprintf(path, sizeof path, "%s/firmware.bin", dir);
	f = fopen(path, "wb");
	if (f == NULL)
		return;
	fwrite(image, 1, length, f);
	fclose(f);
}

/* The bootloader: answers each command report and collects the data reports of a write. */
static void *bootloader(void *arg)
{
	int fd = (int)(intptr_t)arg;
	uint8_t r[OUTPUT_LENGTH + 4];
	uint8_t *image = NULL;
	uint32_t length = 0, received = 0;
	int writing = 0;
	ssize_t n;

	while ((n = recv(fd, r, sizeof r, 0)) > 0) {
		if (n < 8)
			continue;
		if (r[0] == 2) {
			uint32_t count = r[2] < DATA_BYTES ? r[2] : DATA_BYTES;
			if (!writing)
				continue;
			if (count > length - received)
				count = length - received;
			memcpy(image + received, r + 4, count);
			received += count;
			if (received == length) {
				writing = 0;
				if (!refused("data"))
					save_image(image, length);
				log_step("image %u", length);
				reply(fd, r, 0xA0, "data", 4);
			}
			continue;
		}
		if (r[2] == 8 && r[4] == 7 && word_at(r + 8) == 5) {
			log_step("flash-size %u", FLASH_BLOCK_SIZE);
			reply(fd, r, 0xA7, "flash-size", FLASH_BLOCK_SIZE);
		} else if (r[2] == 8 && r[4] == 7 && word_at(r + 8) == 1) {
			log_step("version %08x", FIRMWARE_VERSION);
			reply(fd, r, 0xA7, "version", FIRMWARE_VERSION);
		} else if (r[2] == 12 && r[4] == 2) {
			log_step("erase %u %u", word_at(r + 8), word_at(r + 12));
			reply(fd, r, 0xA0, "erase", 2);
		} else if (r[2] == 12 && r[4] == 4) {
			length = word_at(r + 12);
			received = 0;
			free(image);
			image = malloc(length ? length : 1);
			writing = image != NULL && length > 0;
			log_step("write %u %u", word_at(r + 8), length);
			reply(fd, r, 0xA0, "write", 4);
		} else if (r[2] == 4 && r[4] == 0xB) {
			writing = 0;
			log_step("end");
		}
	}
	free(image);
	close(fd);
	return NULL;
}

/* The embedding API of the Mono runtime that loaded this library. */
typedef void *(*fn_ptr)();

static intptr_t mono_open_dev_null(void)
{
	fn_ptr domain_get = (fn_ptr)dlsym(RTLD_DEFAULT, "mono_domain_get");
	fn_ptr get_corlib = (fn_ptr)dlsym(RTLD_DEFAULT, "mono_get_corlib");
	fn_ptr desc_new = (fn_ptr)dlsym(RTLD_DEFAULT, "mono_method_desc_new");
	fn_ptr desc_search = (fn_ptr)dlsym(RTLD_DEFAULT, "mono_method_desc_search_in_image");
	fn_ptr desc_free = (fn_ptr)dlsym(RTLD_DEFAULT, "mono_method_desc_free");
	fn_ptr string_new = (fn_ptr)dlsym(RTLD_DEFAULT, "mono_string_new");
	fn_ptr runtime_invoke = (fn_ptr)dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
	fn_ptr object_unbox = (fn_ptr)dlsym(RTLD_DEFAULT, "mono_object_unbox");
	fn_ptr enter_unsafe = (fn_ptr)dlsym(RTLD_DEFAULT, "mono_threads_enter_gc_unsafe_region");
	fn_ptr exit_unsafe = (fn_ptr)dlsym(RTLD_DEFAULT, "mono_threads_exit_gc_unsafe_region");
	intptr_t handle;
	void *desc, *method, *result = NULL, *args[6], *cookie, *stackdata;
	int32_t mode = 3, access = 3, share = 3, options = 0, error = 0;

	if (!domain_get || !get_corlib || !desc_new || !desc_search || !desc_free || !string_new || !runtime_invoke
	    || !object_unbox || !enter_unsafe || !exit_unsafe)
		return -1;
	/* A P/Invoke runs outside the runtime; its embedding API must be called from inside. */
	cookie = enter_unsafe(&stackdata);
	desc = desc_new("System.IO.MonoIO:Open(string,System.IO.FileMode,System.IO.FileAccess,"
			"System.IO.FileShare,System.IO.FileOptions,System.IO.MonoIOError&)", 1);
	method = desc ? desc_search(desc, get_corlib()) : NULL;
	if (desc)
		desc_free(desc);
	if (method != NULL) {
		args[0] = string_new(domain_get(), "/dev/null");
		args[1] = &mode;
		args[2] = &access;
		args[3] = &share;
		args[4] = &options;
		args[5] = &error;
		result = runtime_invoke(method, NULL, args, NULL);
	}
	handle = result == NULL || error != 0 ? -1 : *(intptr_t *)object_unbox(result);
	exit_unsafe(cookie, &stackdata);
	return handle;
}

EXPORT void HidD_GetHidGuid(uint8_t *guid)
{
	memcpy(guid, HidGuid, 16);
}

EXPORT void *SetupDiGetClassDevs(const uint8_t *guid, uint32_t enumerator, void *parent, int32_t flags)
{
	return &device_info_list;
}

EXPORT int32_t SetupDiEnumDeviceInterfaces(void *set, void *info, const uint8_t *guid, uint32_t index,
					   DeviceInterfaceData *data)
{
	if (index != 0 || device_folder() == NULL || memcmp(guid, HidGuid, 16) != 0)
		return 0;
	memcpy(data->InterfaceClassGuid, HidGuid, 16);
	data->Flags = 1;
	return 1;
}

EXPORT int32_t SetupDiGetDeviceInterfaceDetail(void *set, DeviceInterfaceData *data, uint8_t *detail,
					       int32_t detail_size, int32_t *required, void *info)
{
	int32_t size = 4 + (int32_t)sizeof DevicePath;
	if (required != NULL)
		*required = size;
	if (detail == NULL || detail_size < size)
		return 0;
	memcpy(detail + 4, DevicePath, sizeof DevicePath);
	return 1;
}

EXPORT int32_t SetupDiDestroyDeviceInfoList(void *set)
{
	return 1;
}

EXPORT intptr_t CreateFile(const char *name, uint32_t access, uint32_t share, uint32_t security,
			   uint32_t disposition, uint32_t flags, int32_t template_file)
{
	int sv[2];
	intptr_t handle;
	pthread_t thread;

	if (name == NULL || device_folder() == NULL || strcasecmp(name, DevicePath) != 0)
		return -1;
	if (socketpair(AF_UNIX, SOCK_SEQPACKET, 0, sv) != 0)
		return -1;
	handle = mono_open_dev_null();
	if (handle < 0 || dup2(sv[0], (int)handle) < 0
	    || pthread_create(&thread, NULL, bootloader, (void *)(intptr_t)sv[1]) != 0) {
		close(sv[0]);
		close(sv[1]);
		return -1;
	}
	pthread_detach(thread);
	close(sv[0]);
	return handle;
}

EXPORT int32_t HidD_GetAttributes(intptr_t device, HiddAttributes *attributes)
{
	attributes->Size = sizeof *attributes;
	attributes->VendorID = VENDOR_ID;
	attributes->ProductID = PRODUCT_ID;
	attributes->VersionNumber = VERSION_NUMBER;
	return 1;
}

EXPORT int32_t HidD_GetPreparsedData(intptr_t device, void **data)
{
	*data = &preparsed_data;
	return 1;
}

EXPORT uint32_t HidP_GetCaps(void *data, HidpCapsHead *caps)
{
	caps->Usage = 1;
	caps->UsagePage = 0xFF00;
	caps->InputReportByteLength = INPUT_LENGTH;
	caps->OutputReportByteLength = OUTPUT_LENGTH;
	caps->FeatureReportByteLength = 0;
	return 0x00110000; /* HIDP_STATUS_SUCCESS */
}

EXPORT int32_t HidD_FreePreparsedData(void *data)
{
	return 1;
}

EXPORT void *RegisterDeviceNotification(void *recipient, void *filter, uint32_t flags)
{
	return &notification;
}
