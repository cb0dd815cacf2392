/*
 * Defines power kinds as explicit ints zero to five, with NONE as zero.
 */
using UnityEngine;

public enum PowerType : int
{
    NONE = 0,
    POWH = 1,
    POWV = 2,
    POWT = 3,
    POW5 = 4,
    POW6 = 5
}
