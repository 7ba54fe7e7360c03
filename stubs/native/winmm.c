/* Stand-in for winmm.dll (see README): the MIDI output device and the sound player.
   It reports one MIDI output device and appends each short message it is sent (the dword in hex)
   and each file name PlaySound is asked to play as a line to the file named by WINMM_RECORD. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

typedef struct
{
    unsigned short mid, pid;
    unsigned int driverVersion;
    char productName[32];
    unsigned short technology, voices, notes, channelMask;
    unsigned int support;
} MidiOutCaps;

static int opened;

static void record(const char *line)
{
    const char *path = getenv("WINMM_RECORD");
    FILE *f;
    if (path == NULL || *path == 0)
        return;
    f = fopen(path, "a");
    if (f == NULL)
        return;
    fprintf(f, "%s\n", line);
    fclose(f);
}

unsigned int midiOutGetNumDevs(void) { return 1; }

unsigned int midiInGetNumDevs(void) { return 0; }

unsigned int midiOutGetDevCaps(uintptr_t id, MidiOutCaps *caps, unsigned int size)
{
    if (id != 0)
        return 2; /* MMSYSERR_BADDEVICEID */
    if (size < sizeof(MidiOutCaps))
        return 11; /* MMSYSERR_INVALPARAM */
    memset(caps, 0, sizeof(MidiOutCaps));
    strcpy(caps->productName, "winmm stand-in");
    caps->technology = 7; /* MOD_SWSYNTH */
    caps->voices = 32;
    caps->notes = 32;
    caps->channelMask = 0xFFFF;
    return 0;
}

unsigned int midiOutOpen(uintptr_t *handle, uintptr_t id, void *callback, uintptr_t instance, unsigned int flags)
{
    if (id != 0)
        return 2;
    if (opened)
        return 4; /* MMSYSERR_ALLOCATED */
    opened = 1;
    *handle = 1;
    return 0;
}

unsigned int midiOutReset(uintptr_t handle) { return handle == 1 && opened ? 0 : 5; }

unsigned int midiOutClose(uintptr_t handle)
{
    if (handle != 1 || !opened)
        return 5; /* MMSYSERR_INVALHANDLE */
    opened = 0;
    return 0;
}

unsigned int midiOutShortMsg(uintptr_t handle, unsigned int message)
{
    char line[16];
    if (handle != 1 || !opened)
        return 5;
    snprintf(line, sizeof line, "%08X", message);
    record(line);
    return 0;
}

int PlaySound(const char *sound, uintptr_t module, unsigned int flags)
{
    record(sound != NULL ? sound : "");
    return 1;
}
