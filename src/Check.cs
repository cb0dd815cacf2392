/*
 * Lists four directions, implicitly numbered zero to three in declaration order.
 */
using UnityEngine;

public enum Check
{
    UP, DOWN, LEFT, RIGHT
}
