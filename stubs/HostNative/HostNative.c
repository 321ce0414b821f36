/*
 * Stand-in for the host's native functions that the Scene Explorer's glue (008 Module1) calls through its
 * DllImport("SceneExplorerView") lines: the std::string and MaxSDK::Util::Path accessors the manager functions read
 * their arguments with, and the window calls on the viewport-docking path. Built as libSceneExplorerView.so beside
 * the SceneExplorerView assembly, where Mono looks for that library name.
 *
 * C has no overloads: where Module1 declares several overloads of one name, the function here is the one form the
 * host stand-in and the tests call (named in its comment); the other forms are not served.
 * Objects are constructed in storage the caller provides, as the host's C++ constructors are; each layout fits
 * in 32 bytes.
 */
#include <stdbool.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct { char *text; size_t length; size_t capacity; void *reserved; } std_string;
typedef struct { char *text; size_t length; } Path;

static char *copy_text(const char *text, size_t *length)
{
	size_t n = text ? strlen(text) : 0;
	char *copy = malloc(n + 1);
	if (n)
		memcpy(copy, text, n);
	copy[n] = '\0';
	*length = n;
	return copy;
}

/* std::string(const char*): the (std.o*, sbyte*) overload. */
std_string *StdStringConstruct(std_string *self, const char *text)
{
	self->text = copy_text(text, &self->length);
	self->capacity = self->length;
	self->reserved = NULL;
	return self;
}

void StdStringDestroy(std_string *self)
{
	free(self->text);
	self->text = NULL;
	self->length = self->capacity = 0;
}

const char *StdStringCStr(const std_string *self) { return self->text; }

/* MaxSDK::Util::Path(const char*): the (Path*, sbyte*) overload. */
Path *PathConstruct(Path *self, const char *text)
{
	self->text = copy_text(text, &self->length);
	return self;
}

void PathDestroy(Path *self)
{
	free(self->text);
	self->text = NULL;
	self->length = 0;
}

bool PathIsEmpty(const Path *self) { return self->length == 0; }

const char *PathGetCStr(const Path *self) { return self->text; }

/*
 * Window calls. The stand-in host has no native windows of its own to check, so any non-null handle counts as a
 * live window; the style and parent set on a handle are kept in a small table and the previous value returned,
 * as the Win32 calls do.
 */
#define MAX_WINDOWS 64
static struct { void *window; int style; void *parent; } windows[MAX_WINDOWS];

static int window_slot(void *window)
{
	int i, free_slot = -1;
	for (i = 0; i < MAX_WINDOWS; i++)
	{
		if (windows[i].window == window)
			return i;
		if (!windows[i].window && free_slot < 0)
			free_slot = i;
	}
	if (free_slot >= 0)
		windows[free_slot].window = window;
	return free_slot;
}

int IsWindow(void *window) { return window != NULL; }

int SetWindowLongA(void *window, int index, int value)
{
	int slot = window ? window_slot(window) : -1, previous;
	if (slot < 0 || index != -16) /* only GWL_STYLE is kept */
		return 0;
	previous = windows[slot].style;
	windows[slot].style = value;
	return previous;
}

void *SetParent(void *window, void *parent)
{
	int slot = window ? window_slot(window) : -1;
	void *previous;
	if (slot < 0)
		return NULL;
	previous = windows[slot].parent;
	windows[slot].parent = parent;
	return previous;
}
