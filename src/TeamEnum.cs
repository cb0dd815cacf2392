/*
 * Lists team identifiers, implicitly numbered zero to four in order.
 */
using UnityEngine;

public enum TeamEnum
{
    A,
    B,
    C,
    D,
    Z
}
