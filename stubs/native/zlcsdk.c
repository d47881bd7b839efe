/*
 * Stand-in for Tencent's push SDK library "zlcsdk" (XGPush.cs): the device's notification centre.
 * A local notification is shown (a line on standard output) and kept until cleared.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_NOTIFICATIONS 64

static char *s_notifications[MAX_NOTIFICATIONS];
static int s_count;

/* Keeps the notification; returns how many are waiting, -1 when it cannot be kept. */
int xg_localNotification(const char *info)
{
    if (!info || s_count == MAX_NOTIFICATIONS || !(s_notifications[s_count] = strdup(info)))
        return -1;
    printf("Local notification: %s\n", info);
    fflush(stdout);
    return ++s_count;
}

/* Clears every notification; returns how many there were. */
int xg_clearLocalNotification(void)
{
    int cleared = s_count;
    while (s_count > 0)
        free(s_notifications[--s_count]);
    return cleared;
}
