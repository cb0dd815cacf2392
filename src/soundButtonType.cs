/*
 * Defines sound and music on/off button kinds with values zero to three.
 */
using UnityEngine;

public enum soundButtonType 
{
	FX_ON = 0,
    FX_OFF = 1,
    MUSIC_ON = 2,
    MUSIC_OFF = 3

};
