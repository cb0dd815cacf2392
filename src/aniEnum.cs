/*
 * Maps animation names to explicit, non-consecutive values from zero to sixty.
 */
using UnityEngine;

public enum aniEnum
{
    idle = 0,
    run = 10,
    attack1 = 20,
    attack2 = 30,
    attack3 = 31,
    behit = 40,
    win = 50,
    death = 60
}
