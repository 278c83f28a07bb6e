/* Stands in for the Windows mixer (winmm.dll): mixerGetControlDetails and
 * mixerSetControlDetails keep each control's signed value per channel, by control id. */
#include <stdint.h>
#include <string.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_NOMEM 7
#define MMSYSERR_INVALPARAM 11
#define MIXERR_INVALCONTROL 1025
#define MAX_CONTROLS 16
#define MAX_CHANNELS 8

#pragma pack(push, 1)
typedef struct {
    uint32_t cbStruct;
    uint32_t dwControlID;
    uint32_t cChannels;
    void *hwndOwner;
    uint32_t cbDetails;
    void *paDetails;
} MIXERCONTROLDETAILS;
#pragma pack(pop)

typedef struct {
    int used;
    uint32_t id;
    int32_t values[MAX_CHANNELS];
} Control;

static Control controls[MAX_CONTROLS];

static Control *find(uint32_t id, int create) {
    for (int i = 0; i < MAX_CONTROLS; i++)
        if (controls[i].used && controls[i].id == id)
            return &controls[i];
    if (!create)
        return 0;
    for (int i = 0; i < MAX_CONTROLS; i++)
        if (!controls[i].used) {
            controls[i].used = 1;
            controls[i].id = id;
            return &controls[i];
        }
    return 0;
}

static int invalid(const MIXERCONTROLDETAILS *d) {
    return d == 0 || d->cbStruct != sizeof(MIXERCONTROLDETAILS) || d->cbDetails != sizeof(int32_t)
        || d->cChannels == 0 || d->cChannels > MAX_CHANNELS || d->paDetails == 0;
}

uint32_t mixerSetControlDetails(void *mixer, MIXERCONTROLDETAILS *details, uint32_t flags) {
    (void)mixer;
    (void)flags;
    if (invalid(details))
        return MMSYSERR_INVALPARAM;
    Control *c = find(details->dwControlID, 1);
    if (c == 0)
        return MMSYSERR_NOMEM;
    memcpy(c->values, details->paDetails, details->cChannels * sizeof(int32_t));
    return MMSYSERR_NOERROR;
}

uint32_t mixerGetControlDetails(void *mixer, MIXERCONTROLDETAILS *details, uint32_t flags) {
    (void)mixer;
    (void)flags;
    if (invalid(details))
        return MMSYSERR_INVALPARAM;
    Control *c = find(details->dwControlID, 0);
    if (c == 0)
        return MIXERR_INVALCONTROL;
    memcpy(details->paDetails, c->values, details->cChannels * sizeof(int32_t));
    return MMSYSERR_NOERROR;
}
