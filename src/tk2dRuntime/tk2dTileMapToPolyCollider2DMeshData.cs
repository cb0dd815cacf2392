/*
 * Declares a force-build contract and tile flags that occupy bits 24 to 26, so they can be
 * combined by bitwise OR.
 */
using System;

namespace tk2dRuntime
{
    public interface ISpriteCollectionForceBuild { bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection); void ForceBuild(); }
}

[Flags]
public enum tk2dTileFlags {
    None = 0,
    FlipX = (1 << 24),
    FlipY = (1 << 25),
    Rot90 = (1 << 26)
};
