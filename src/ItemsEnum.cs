/*
 * Lists items: the first six are implicitly zero to five, and later ones are explicitly numbered.
 */
using UnityEngine;

public enum ItemsEnum
{
        ItemsNone,
        ItemsGodsFinger,
        ItemsHeartOfAngel,
        ItemsBugle,
        ItemsSpartansouls,
        ItemsBoulder,
    bsc=99,
        Life = 100,
        LifeMax = 101
}
