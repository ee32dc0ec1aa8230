/*
 * Stand-in for the Windows functions (KERNEL32, USER32) that MinoVo's Module1 declares and its
 * run path calls, for Mono on Linux. MinoVo.exe.config maps those DLLs here with <dllmap>.
 * Window messages go to Mono's own WinForms queue through XplatUI, so a message posted from a
 * test thread reaches the target window's WndProc on its UI thread, as on Windows.
 * The library is loaded into a running mono process: the mono_* symbols come from it.
 */
#include <stdint.h>
#include <unistd.h>
#include <mono/metadata/appdomain.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/debug-helpers.h>
#include <mono/metadata/object.h>
#include <mono/metadata/threads.h>

void Sleep(unsigned int milliseconds)
{
	usleep((useconds_t)milliseconds * 1000);
}

/* Invokes the static method of System.Windows.Forms.XplatUI that desc names. */
static MonoObject *xplatui(const char *desc, void **args)
{
	MonoDomain *domain = mono_domain_get();
	mono_thread_attach(domain != NULL ? domain : mono_get_root_domain());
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
	MonoObject *result = xplatui(":PostMessage(intptr,System.Windows.Forms.Msg,intptr,intptr)", args);
	return result != NULL && *(MonoBoolean *)mono_object_unbox(result);
}

int SetForegroundWindow(void *window)
{
	intptr_t handle = (intptr_t)window;
	void *args[] = { &handle };
	xplatui(":Activate(intptr)", args);
	return window != NULL;
}
