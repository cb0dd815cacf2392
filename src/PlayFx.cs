/*
 * Names effect cues with explicit values zero to twenty-eight, so each number stays fixed even if
 * members are reordered or new ones are inserted.
 */
using UnityEngine;

public enum PlayFx 
{
    MATCHFX = 0,
    SPECIALMATCH = 1,
	SWITCHFX = 2,
	DROPFX   = 3,
	BADMOVEFX = 4,
	ARROWFX  = 5,
	STAR     = 6,
	RAINBOW  = 7,
	GAMEOVER = 8,
	ROCKP    = 9,
	LOCKP    = 10,
	ICEP     = 11,
	SHADEDP  = 12,
	CONVERTSPEC = 13,
	TREASURECOLLECTED = 14,
	PLUSITEMCREATED = 15,
	PLUSGO    = 16,
	ARROWCREAT    = 17,
	BOOMCREAT = 18,
	RAINBOWCREAT = 19,
    TAPPLUS = 20,
    TAPPLUSREALSE =21,
    TAPSELECT =22,
    GROWP =23,
    LEVELCOM =24,
    LEVELWIN =25,
    WINSTAR =26,
    MOSS =27,
    GOBLIN =28
   
   
}
