/* Stand-in for the phone's native library that TestingSDK reaches through
 * [DllImport("__Internal")]: built into lib__Internal.so beside the assemblies. No photo is
 * saved and no dialog or ad is shown; each call prints a "[device]" line and flushes. The
 * connection check answers connected unless the environment variable OFFLINE is set. */
#include <stdio.h>
#include <stdlib.h>

static void say(const char *line)
{
	printf("[device] %s\n", line);
	fflush(stdout);
}

void savePhoto(void) { say("photo saved to the gallery"); }

void showAlertLeadbolt(void) { say("leadbolt alert"); }

void showInterstitialLeadbolt(void) { say("leadbolt interstitial"); }

void showDialog(const char *data)
{
	printf("[device] dialog: %s\n", data);
	fflush(stdout);
}

void HUDLeyer(void) { say("progress shown"); }

void dismissHUD(void) { say("progress hidden"); }

int IsInternetConnected(void) { return getenv("OFFLINE") == NULL; }
