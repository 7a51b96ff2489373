/*
 * Stand-in for the console engine GcDLL.dll (a device engine, not rebuilt here). It exports every
 * function the program imports, with the same signatures (cdecl): it hands out a handle, answers
 * success and records each call with its arguments (for a callback set, how many were given), one
 * line a call. GcStubRecord reads that record back for the tests. It has no engine logic.
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#ifdef _WIN32
#define GC_EXPORT __declspec(dllexport)
#else
#define GC_EXPORT __attribute__((visibility("default")))
#endif

typedef void (*GcCallback)(void);

static char *g_pRecord = NULL;
static size_t g_nRecordLength = 0;
static uint64_t g_nNextHandle = 1;

static void vRecord(const char *pFormat, ...)
{
    char line[1024];
    va_list args;
    va_start(args, pFormat);
    int nLength = vsnprintf(line, sizeof(line) - 1, pFormat, args);
    va_end(args);
    if (nLength < 0) {
        return;
    }
    if (nLength > (int)sizeof(line) - 2) {
        nLength = (int)sizeof(line) - 2;
    }
    line[nLength++] = '\n';
    g_pRecord = realloc(g_pRecord, g_nRecordLength + nLength + 1);
    memcpy(g_pRecord + g_nRecordLength, line, nLength);
    g_nRecordLength += nLength;
    g_pRecord[g_nRecordLength] = '\0';
}

static const char *strText(const char *pText)
{
    return pText ? pText : "(null)";
}

GC_EXPORT const char *GcStubRecord(void)
{
    return g_pRecord ? g_pRecord : "";
}

GC_EXPORT uint16_t CreateVirtualConsoleInstance(uint64_t *phInstance, int nConsoleType)
{
    *phInstance = g_nNextHandle++;
    vRecord("CreateVirtualConsoleInstance %d -> %llu", nConsoleType, (unsigned long long)*phInstance);
    return 0;
}

GC_EXPORT uint16_t vSetConsoleInstance(uint64_t hInstance)
{
    vRecord("vSetConsoleInstance %llu", (unsigned long long)hInstance);
    return 0;
}

GC_EXPORT uint16_t SetupVirtualConsoleInstance(uint64_t hInstance)
{
    vRecord("SetupVirtualConsoleInstance %llu", (unsigned long long)hInstance);
    return 0;
}

GC_EXPORT uint16_t errWaitForObjectsReady(uint64_t hInstance)
{
    vRecord("errWaitForObjectsReady %llu", (unsigned long long)hInstance);
    return 0;
}

GC_EXPORT uint16_t errResumeConsoleInstanceStartup(uint64_t hInstance)
{
    vRecord("errResumeConsoleInstanceStartup %llu", (unsigned long long)hInstance);
    return 0;
}

GC_EXPORT uint16_t SetupTouchscreen(void *hMainWindow)
{
    vRecord("SetupTouchscreen %p", hMainWindow);
    return 0;
}

GC_EXPORT int32_t bSendHardwareEvent(int32_t nHardwareId, int32_t nData)
{
    vRecord("bSendHardwareEvent %d %d", nHardwareId, nData);
    return 1;
}

GC_EXPORT void vSetupVirtualCallbacksSimple(uint64_t hInstance, GcCallback pfnLong, GcCallback pfnString)
{
    vRecord("vSetupVirtualCallbacksSimple %llu %d", (unsigned long long)hInstance,
            (pfnLong != NULL) + (pfnString != NULL));
}

GC_EXPORT int32_t SendKeypressMessage(const char *pName, char chData)
{
    vRecord("SendKeypressMessage %s %c", strText(pName), chData);
    return 1;
}

GC_EXPORT int32_t SendSwitchMessage(const char *pName, int32_t bData)
{
    vRecord("SendSwitchMessage %s %d", strText(pName), bData);
    return 1;
}

GC_EXPORT int32_t Export(const char *pExportFilename)
{
    vRecord("Export %s", strText(pExportFilename));
    return 0;
}

GC_EXPORT int32_t ResetConsole(int32_t nResetScope)
{
    vRecord("ResetConsole %d", nResetScope);
    return 1;
}

GC_EXPORT void vSetupCallbacksHCA2KToVirtualMHxD(uint64_t hInstance, GcCallback pfnByte, GcCallback pfnWord,
                                                 GcCallback pfnLevelWord, GcCallback pfnEncoderWord,
                                                 GcCallback pfnString, GcCallback pfnEncoderLed,
                                                 GcCallback pfnEncoderSegmentLeds, GcCallback pfnBlock,
                                                 GcCallback pfnStatus, GcCallback pfnStringEx, GcCallback pfnUInt16Ex)
{
    GcCallback callbacks[11] = { pfnByte, pfnWord, pfnLevelWord, pfnEncoderWord, pfnString, pfnEncoderLed,
                                 pfnEncoderSegmentLeds, pfnBlock, pfnStatus, pfnStringEx, pfnUInt16Ex };
    int nRegistered = 0;
    for (int i = 0; i < 11; i++) {
        nRegistered += callbacks[i] != NULL;
    }
    vRecord("vSetupCallbacksHCA2KToVirtualMHxD %llu %d", (unsigned long long)hInstance, nRegistered);
}

GC_EXPORT int32_t SendStringInner(const char *pObject, const char *pInnerObject, int32_t nDestSv, const char *pValue)
{
    vRecord("SendStringInner %s %s %d %s", strText(pObject), strText(pInnerObject), nDestSv, strText(pValue));
    return 1;
}

GC_EXPORT int32_t SendUWordInner(const char *pObject, const char *pInnerObject, int32_t nDestSv, uint16_t nValue,
                                 uint32_t nExtendedValue)
{
    vRecord("SendUWordInner %s %s %d %u %u", strText(pObject), strText(pInnerObject), nDestSv, nValue, nExtendedValue);
    return 1;
}

GC_EXPORT void SetValueUByte(const char *pObject, uint16_t nSvId, uint8_t nValue)
{
    vRecord("SetValueUByte %s %u %u", strText(pObject), nSvId, nValue);
}

GC_EXPORT void SetValueULong(const char *pObject, uint16_t nSvId, uint32_t nValue)
{
    vRecord("SetValueULong %s %u %u", strText(pObject), nSvId, nValue);
}

GC_EXPORT void SetValueUWord(const char *pObject, uint16_t nSvId, uint16_t nValue)
{
    vRecord("SetValueUWord %s %u %u", strText(pObject), nSvId, nValue);
}
