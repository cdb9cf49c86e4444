/* Stand-in for the iOS native plugin (Objective-C in the iOS player build): prints the posts, and
   the store always answers unpaid, through UnitySendMessage as the native side does. */
#include <stdio.h>

typedef void (*SendMessageCallback)(const char *gameObject, const char *method, const char *message);
typedef void (*LogCallback)(const char *message);

static SendMessageCallback UnitySendMessage;
static LogCallback UnityLog;

/* The engine stand-in hands these over, as the iOS player links them. */
void _setUnityCallbacks(SendMessageCallback sendMessage, LogCallback log)
{
	UnitySendMessage = sendMessage;
	UnityLog = log;
}

static void post(const char *network, const char *message, int shareScreenShot)
{
	char line[1024];
	snprintf(line, sizeof line, "%s post%s: %s", network, shareScreenShot ? " with screenshot" : "", message);
	UnityLog(line);
}

void _postOnFacebook(const char *message, int shareScreenShot) { post("Facebook", message, shareScreenShot); }

void _postOnTwitter(const char *message, int shareScreenShot) { post("Twitter", message, shareScreenShot); }

void _purchaseItem(const char *inAppId) { UnitySendMessage("IOS_StoreKitManager", "InAppFailed", inAppId); }

void _restoreNonConsumableItems(void) { UnitySendMessage("IOS_StoreKitManager", "RestoreFailed", ""); }
