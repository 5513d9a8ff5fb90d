/*
 * Plain stand-in for the Windows functions that the program calls and Linux lacks:
 * TrackMouseEvent (user32) and RegisterApplicationRestart (kernel32). Built into libwin32.so,
 * which Earthquakes.exe.config maps both DLLs to.
 */
int TrackMouseEvent(void *eventTrack)
{
	return 1;
}

/* S_OK */
int RegisterApplicationRestart(const void *commandLine, unsigned int flags)
{
	return 0;
}
