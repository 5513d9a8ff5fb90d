/*
 * Stand-in for the Windows functions that the program calls and Linux lacks:
 * TrackMouseEvent (user32) and RegisterApplicationRestart (kernel32). Built into libwin32.so,
 * which Earthquakes.exe.config maps both DLLs to.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stddef.h>
#include <stdint.h>

/* TRACKMOUSEEVENT as Mouse.cs declares it. */
struct trackmouseevent {
	uint32_t cbSize;
	uint32_t dwFlags;
	void *hwndTrack;
	uint32_t dwHoverTime;
};

/* Arms the next hover of hwndTrack, as TME_HOVER does on Windows. Mono's windowing layer arms
 * hover only when the pointer enters a window; its own call that arms it again is
 * XplatUI.ResetMouseHover, reached here through Mono's embedding API. Outside Mono it does
 * nothing. */
int TrackMouseEvent(struct trackmouseevent *tme)
{
	void *(*image_loaded)(const char *) = dlsym(RTLD_DEFAULT, "mono_image_loaded");
	void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
	void *(*method_from_name)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
	void *(*runtime_invoke)(void *, void *, void **, void **) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
	void *image, *klass, *method, *args[1] = { &tme->hwndTrack };

	if (image_loaded && class_from_name && method_from_name && runtime_invoke
		&& (image = image_loaded("System.Windows.Forms")) != NULL
		&& (klass = class_from_name(image, "System.Windows.Forms", "XplatUI")) != NULL
		&& (method = method_from_name(klass, "ResetMouseHover", 1)) != NULL)
		runtime_invoke(method, NULL, args, NULL);
	return 1;
}

/* S_OK */
int RegisterApplicationRestart(const void *commandLine, unsigned int flags)
{
	return 0;
}
