/*
 * Declares attachment kinds, texture wrap modes, a texture loader contract and a timeline contract
 * applied to skeletons.
 */
using System.Collections.Generic;

namespace Spine
{
    public enum AttachmentType
    {
        region,
        boundingbox,
        mesh,
        skinnedmesh
    }

    public interface TextureLoader
    {
        void Load(AtlasPage page, string path);
        void Unload(object texture);
    }

    public enum TextureWrap
    {
        MirroredRepeat,
        ClampToEdge,
        Repeat
    }

    public interface Timeline
    {
        /// <summary>
        /// Receives the previous and current time, an event list and an alpha weight.
        /// </summary>
        void Apply(Skeleton skeleton, float lastTime, float time, List<Event> events, float alpha);
    }
}
