/*
 * Lists four directions, implicitly zero to three, in the same member order as Check.
 */
using UnityEngine;

public enum Gravity
{
    UP, DOWN, LEFT, RIGHT
}
