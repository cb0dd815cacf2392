/*
 * Lists collectible kinds, implicitly numbered zero to six; reordering changes each value.
 */
using UnityEngine;
public enum CollectEnum { Score,
shaded,
chain,
rock,
grow,
Treasure,
Gobin};
