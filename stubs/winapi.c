/*
 * Stand-in for the Windows functions (KERNEL32, USER32, WINMM) that MinoVo's Module1 declares and its
 * run path calls, for Mono on Linux. MinoVo.exe.config maps those DLLs here with <dllmap>.
 * Window messages go to Mono's own WinForms queue through XplatUI, so a message posted from a
 * test thread reaches the target window's WndProc on its UI thread, as on Windows.
 * The library is loaded into a running mono process: the mono_* symbols come from it.
 */
#include <stdint.h>
#include <stdio.h>
#include <unistd.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/debug-helpers.h>
#include <mono/metadata/object.h>

void Sleep(unsigned int milliseconds)
{
	usleep((useconds_t)milliseconds * 1000);
}

/* Invokes the static method of System.Windows.Forms.XplatUI that desc names, in the caller's
 * application domain: the callers are managed threads, attached to it already. */
static MonoObject *xplatui(const char *desc, void **args)
{
	MonoAssemblyName *name = mono_assembly_name_new("System.Windows.Forms");
	MonoAssembly *assembly = mono_assembly_loaded(name);
	mono_assembly_name_free(name);
	if (assembly == NULL)
		return NULL;
	MonoClass *klass = mono_class_from_name(mono_assembly_get_image(assembly), "System.Windows.Forms", "XplatUI");
	MonoMethodDesc *method_desc = mono_method_desc_new(desc, 0);
	MonoMethod *method = mono_method_desc_search_in_class(method_desc, klass);
	mono_method_desc_free(method_desc);
	if (method == NULL)
		return NULL;
	MonoObject *exception = NULL;
	MonoObject *result = mono_runtime_invoke(method, NULL, args, &exception);
	return exception == NULL ? result : NULL;
}

int PostMessageW(void *window, unsigned int message, unsigned int wParam, int lParam)
{
	intptr_t handle = (intptr_t)window, w = (intptr_t)wParam, l = (intptr_t)lParam;
	int msg = (int)message;
	void *args[] = { &handle, &msg, &w, &l };
	MonoObject *result = xplatui(":PostMessage(intptr,Msg,intptr,intptr)", args);
	return result != NULL && *(MonoBoolean *)mono_object_unbox(result);
}

int SetForegroundWindow(void *window)
{
	intptr_t handle = (intptr_t)window;
	void *args[] = { &handle };
	xplatui(":Activate(intptr)", args);
	return window != NULL;
}

/* WINMM: the sound devices. Where the machine shows no sound card (nothing in /proc/asound/pcm),
 * they are the stand-in card of stubs/SoundCard.cs: one output and one input, joined by a loopback
 * cable; that file holds what the cable carries. A real card is not served here. */
static unsigned int sound_devices(void)
{
	FILE *pcm = fopen("/proc/asound/pcm", "r");
	int real = pcm != NULL && fgetc(pcm) != EOF;
	if (pcm != NULL)
		fclose(pcm);
	return real ? 0 : 1;
}

static void caps_name(uint16_t *dest, const char *name)
{
	int i;
	for (i = 0; i < 31 && name[i]; i++)
		dest[i] = (uint16_t)name[i];
	dest[i] = 0;
}

/* WAVEOUTCAPSW; WAVEINCAPSW is the same without dwSupport. */
typedef struct {
	uint16_t wMid, wPid;
	uint32_t vDriverVersion;
	uint16_t szPname[32];
	uint32_t dwFormats;
	uint16_t wChannels, wReserved1;
	uint32_t dwSupport;
} wave_caps;

static unsigned int wave_caps_get(unsigned int id, wave_caps *caps, unsigned int size, const char *name)
{
	if (id >= sound_devices())
		return 2; /* MMSYSERR_BADDEVICEID */
	if (caps == NULL || size < sizeof(wave_caps) - sizeof(uint32_t))
		return 11; /* MMSYSERR_INVALPARAM */
	caps->wMid = caps->wPid = 1;
	caps->vDriverVersion = 0x0100;
	caps_name(caps->szPname, name);
	caps->dwFormats = 0xFFF; /* every WAVE_FORMAT_ from 1M08 to 4S16 */
	caps->wChannels = 8;
	caps->wReserved1 = 0;
	if (size >= sizeof(wave_caps))
		caps->dwSupport = 0x2C; /* WAVECAPS_VOLUME | WAVECAPS_LRVOLUME | WAVECAPS_SAMPLEACCURATE */
	return 0;
}

unsigned int waveOutGetNumDevs(void)
{
	return sound_devices();
}

unsigned int waveInGetNumDevs(void)
{
	return sound_devices();
}

unsigned int waveOutGetDevCapsW(unsigned int id, void *caps, unsigned int size)
{
	return wave_caps_get(id, caps, size, "Loopback output (stand-in)");
}

unsigned int waveInGetDevCapsW(unsigned int id, void *caps, unsigned int size)
{
	return wave_caps_get(id, caps, size, "Loopback input (stand-in)");
}
