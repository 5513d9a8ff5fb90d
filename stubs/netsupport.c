/*
 * Stand-in for netsupport.dll, the vendor's native support library, which can't be had here.
 * Built into libnetsupport.so beside Earthquakes.exe; exports only the three functions that the
 * program calls. It never reports a key as valid and makes none: the licence check stays in force.
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <stdio.h>
#include <string.h>

/* Reports the network as available when an interface other than loopback is up, with one line
 * about each such interface (three at most) in the status buffers, and the licence status in
 * strResult: field 3 DEFAULT is an unregistered copy. */
int checkNetworkStatus(char *strResult, char *status1, char *status2, char *status3, int *statusChange)
{
	static int last = -1;
	char *status[3] = { status1, status2, status3 };
	char names[3][IF_NAMESIZE];
	int count = 0, available = 0, i;
	struct ifaddrs *list, *ifa;

	if (getifaddrs(&list) == 0) {
		for (ifa = list; ifa != NULL; ifa = ifa->ifa_next) {
			if (!(ifa->ifa_flags & IFF_UP) || (ifa->ifa_flags & IFF_LOOPBACK))
				continue;
			available = 1;
			for (i = 0; i < count && strcmp(names[i], ifa->ifa_name) != 0; i++)
				;
			if (i < count || count == 3)
				continue;
			snprintf(names[count], IF_NAMESIZE, "%s", ifa->ifa_name);
			snprintf(status[count], 256, "%s is up", ifa->ifa_name);
			count++;
		}
		freeifaddrs(list);
	}
	strcpy(strResult, "-|-|-|DEFAULT|-");
	*statusChange = available != last;
	last = available;
	return available;
}

/* Refuses every key. */
int InstallKeyCall(const char *name, const char *code, char *result)
{
	return 0;
}

int _expireCurrentKey(void)
{
	return 0;
}
