/* Stand-in for the SDT card reader's driver (sdtapi.dll), which exists only with the device.
   The card on the reader is the file card.bin in the working directory: 256 bytes of text,
   1024 of photo, then 1024 of fingerprint, and it may stop short. No file, no card.
   Answers 0 for success and non-zero for failure, as src/SDTAPI.cs says. */
#include <stdio.h>

static int open_port;

int SDT_OpenPort(int iPort)
{
    if ((iPort < 1 || iPort > 16) && (iPort < 1001 || iPort > 1016))
        return 1;
    open_port = iPort;
    return 0;
}

int SDT_GetSAMStatus(int iPort, int iIfOpen)
{
    return open_port != 0 && iPort == open_port ? 0 : 1;
}

static int card_on_reader(void)
{
    FILE *f = fopen("card.bin", "rb");
    if (!f)
        return 0;
    fclose(f);
    return 1;
}

int SDT_StartFindIDCard(int iPort, unsigned char *pucManaInfo, int iIfOpen)
{
    return card_on_reader() ? 0 : 1;
}

int SDT_SelectIDCard(int iPort, unsigned char *pucManaInfo, int iIfOpen)
{
    return card_on_reader() ? 0 : 1;
}

int SDT_ReadBaseFPMsg(int iPort, unsigned char *pucCHMsg, unsigned int *puiCHMsgLen,
                      unsigned char *pucPHMsg, unsigned int *puiPHMsgLen,
                      unsigned char *pucFPMsg, unsigned int *puiFPMsgLen, int iIfOpen)
{
    FILE *f = fopen("card.bin", "rb");
    if (!f)
        return 1;
    *puiCHMsgLen = fread(pucCHMsg, 1, 256, f);
    *puiPHMsgLen = fread(pucPHMsg, 1, 1024, f);
    *puiFPMsgLen = fread(pucFPMsg, 1, 1024, f);
    fclose(f);
    return 0;
}

int SDT_ClosePort(int iPort)
{
    if (iPort == open_port)
        open_port = 0;
    return 0;
}
