/*
 * Defines character states; the values after Win are explicitly numbered, not consecutive.
 */
using UnityEngine;

public enum CStates
{
    Idle,
    Walking,
    Attack,
    Behit,
    Death,
    Win,
    MAC0 = 20,
    MAC = 21,
    start = 50
};
