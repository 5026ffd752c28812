/*
 * Stand-in for the Objective-C runtime and the native smart plug SDK that the iOS app links.
 * It knows only the SDK's classes GlobalInfo, MyIpAddress and WiimuSmartlink; the plug that
 * WiimuSmartlink provisions is a device, and here it answers at once.
 * Strings cross as UTF-8 C strings; a block is called through its invoke pointer.
 */
#include <arpa/inet.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

struct objc_class
{
    const char *name;
    void *shared;
};

struct objc_object
{
    struct objc_class *isa;
    char *ssid;
};

struct objc_super
{
    void *receiver;
    struct objc_class *cls;
};

struct block
{
    void *isa;
    int flags;
    int reserved;
    void (*invoke)(struct block *block, const char *arg0);
    void *descriptor;
};

static struct objc_class classes[] = { { "GlobalInfo" }, { "MyIpAddress" }, { "WiimuSmartlink" } };
#define CLASS_COUNT (sizeof(classes) / sizeof(classes[0]))

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static char **selectors;
static size_t selector_count;

void *objc_getClass(const char *name)
{
    for (size_t i = 0; i < CLASS_COUNT; i++)
    {
        if (strcmp(classes[i].name, name) == 0)
        {
            return &classes[i];
        }
    }
    return NULL;
}

void *sel_registerName(const char *name)
{
    pthread_mutex_lock(&lock);
    size_t i = 0;
    while (i < selector_count && strcmp(selectors[i], name) != 0)
    {
        i++;
    }
    if (i == selector_count)
    {
        selectors = realloc(selectors, (selector_count + 1) * sizeof(char *));
        selectors[selector_count++] = strdup(name);
    }
    char *selector = selectors[i];
    pthread_mutex_unlock(&lock);
    return selector;
}

/* The IPv4 address of the first interface that is up and not loopback, else of loopback. */
static const char *current_ip(int broadcast)
{
    static char text[INET_ADDRSTRLEN];
    struct ifaddrs *list, *found = NULL;
    if (getifaddrs(&list) != 0)
    {
        return NULL;
    }
    for (struct ifaddrs *i = list; i != NULL; i = i->ifa_next)
    {
        if (i->ifa_addr == NULL || i->ifa_addr->sa_family != AF_INET || !(i->ifa_flags & IFF_UP))
        {
            continue;
        }
        if (!(i->ifa_flags & IFF_LOOPBACK))
        {
            found = i;
            break;
        }
        if (found == NULL)
        {
            found = i;
        }
    }
    const char *result = NULL;
    if (found != NULL)
    {
        struct in_addr address = ((struct sockaddr_in *)found->ifa_addr)->sin_addr;
        if (broadcast)
        {
            address.s_addr |= ~((struct sockaddr_in *)found->ifa_netmask)->sin_addr.s_addr;
        }
        result = inet_ntop(AF_INET, &address, text, sizeof(text));
    }
    freeifaddrs(list);
    return result;
}

static void *dispatch(void *self, struct objc_class *cls, const char *sel, void *arg1, void *arg2, void *arg3)
{
    static char text[256];
    struct objc_object *object = self;
    if (strcmp(sel, "alloc") == 0)
    {
        object = calloc(1, sizeof(struct objc_object));
        object->isa = cls;
        return object;
    }
    if (strcmp(sel, "init") == 0)
    {
        return self;
    }
    if (strcmp(sel, "sharedInstance") == 0)
    {
        pthread_mutex_lock(&lock);
        if (cls->shared == NULL)
        {
            cls->shared = dispatch(self, cls, "alloc", NULL, NULL, NULL);
        }
        pthread_mutex_unlock(&lock);
        return cls->shared;
    }
    if (cls == &classes[1] && strcmp(sel, "getCurrentLocalIP") == 0)
    {
        return (void *)current_ip(0);
    }
    if (cls == &classes[1] && strcmp(sel, "getCurrentBroadcastIP") == 0)
    {
        return (void *)current_ip(1);
    }
    if (cls == &classes[2] && strcmp(sel, "startProvision:passwd:result:") == 0)
    {
        free(object->ssid);
        object->ssid = strdup(arg1);
        snprintf(text, sizeof(text), "provisioned %s", object->ssid);
        ((struct block *)arg3)->invoke(arg3, text);
        return NULL;
    }
    if (cls == &classes[2] && strcmp(sel, "stopProvision:") == 0)
    {
        text[0] = '\0';
        if (object->ssid != NULL)
        {
            snprintf(text, sizeof(text), "stopped %s", object->ssid);
        }
        free(object->ssid);
        object->ssid = NULL;
        ((struct block *)arg1)->invoke(arg1, text);
        return NULL;
    }
    fprintf(stderr, "unrecognized selector sent to %s: %s\n", cls->name, sel);
    abort();
}

/* Declared as (id, SEL, ...) by Objective-C; every argument the bindings pass is a pointer. */
void *objc_msgSend(void *self, void *sel, void *arg1, void *arg2, void *arg3)
{
    struct objc_class *cls = self;
    if (cls < classes || cls >= classes + CLASS_COUNT)
    {
        cls = ((struct objc_object *)self)->isa;
    }
    return dispatch(self, cls, sel, arg1, arg2, arg3);
}

void *objc_msgSendSuper(struct objc_super *super, void *sel, void *arg1, void *arg2, void *arg3)
{
    return dispatch(super->receiver, super->cls, sel, arg1, arg2, arg3);
}
