/*
 * Stand-in for the two Win32 calls that StThreadAttachedDelayedCallback makes (KERNEL32
 * GetCurrentThreadId, USER32 AttachThreadInput), for running under Mono on Linux.
 * BaseLibNet2020.dll.config maps both DLL names here. Mono's Windows Forms keeps one input state
 * for the whole process, so every thread's input is already shared: attaching has nothing to do
 * and reports success.
 */
#define _GNU_SOURCE
#include <unistd.h>
#include <sys/syscall.h>

unsigned int GetCurrentThreadId(void)
{
	return (unsigned int)syscall(SYS_gettid);
}

unsigned int AttachThreadInput(unsigned int idAttach, unsigned int idAttachTo, int attach)
{
	return idAttach != 0 && idAttachTo != 0;
}

/*
 * Plain stand-in for KERNEL32 GetVolumeInformation, which SimpleProtection asks for the system
 * drive's volume serial number: Linux has no Windows volumes, so it reports no volume (0, the
 * call's failure) and fills nothing.
 */
long GetVolumeInformation(const char *rootPathName, char *volumeNameBuffer, unsigned int volumeNameSize,
	unsigned int *volumeSerialNumber, unsigned int *maximumComponentLength, unsigned int *fileSystemFlags,
	char *fileSystemNameBuffer, unsigned int fileSystemNameSize)
{
	return 0;
}
