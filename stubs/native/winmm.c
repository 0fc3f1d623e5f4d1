/* Stand-in for Windows' winmm.dll: the one call the programs make, mmioStringToFOURCCA. */
#include <stdint.h>
#include <ctype.h>

uint32_t mmioStringToFOURCCA(const char *sz, unsigned flags)
{
	uint32_t v = 0;
	int i = 0;
	for (; i < 4 && sz && sz[i]; i++) v |= (uint32_t)(uint8_t)((flags & 0x10) ? toupper((uint8_t)sz[i]) : sz[i]) << (8 * i);
	for (; i < 4; i++) v |= (uint32_t)' ' << (8 * i);
	return v;
}
