using UnityEngine;

/// <summary>
/// Implicit values 0 to 8; reordering changes which product each number means.
/// </summary>
public enum shopItems
{
    Coins20000,
    Coins50000,
    Coins250000,
    Coins1200000,
    Life3,
    Life8,
    Life20,
    Life50,
    NoAds
}
