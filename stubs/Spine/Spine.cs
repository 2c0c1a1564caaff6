// Stands in for the Spine runtime and spine-unity (namespaces Spine and Spine.Unity): a renderer,
// here plain data holders with the members the project calls. Nothing is drawn or animated:
// a skeleton holds its slots and their attachments (built on Awake from the data asset's slots),
// an atlas its pages and regions, and an AnimationState remembers the animation set on each track.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class Attachment
    {
        public string Name { get; private set; }

        public Attachment(string name) { Name = name; }
    }

    public class Slot
    {
        public string Name { get; private set; }
        public Attachment Attachment { get; set; }

        public Slot(string name, Attachment attachment)
        {
            Name = name;
            Attachment = attachment;
        }
    }

    // A slot of the skeleton data and the name of its setup attachment.
    public class SlotData
    {
        public string name, attachment;
    }

    public class Skeleton
    {
        public List<Slot> Slots { get; private set; }

        public Skeleton(params Slot[] slots) { Slots = new List<Slot>(slots); }

        public Slot FindSlot(string slotName) { return Slots.Find(s => s.Name == slotName); }

        public void SetToSetupPose() { }
    }

    public class Animation
    {
        public string Name { get; private set; }

        public Animation(string name) { Name = name; }
    }

    public class TrackEntry
    {
        public int TrackIndex { get; internal set; }
        public Animation Animation { get; internal set; }
        public bool Loop { get; set; }
    }

    public class AnimationState
    {
        readonly Dictionary<int, TrackEntry> m_Tracks = new Dictionary<int, TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            TrackEntry entry = new TrackEntry { TrackIndex = trackIndex, Animation = new Animation(animationName), Loop = loop };
            m_Tracks[trackIndex] = entry;
            return entry;
        }

        public TrackEntry GetCurrent(int trackIndex)
        {
            TrackEntry entry;
            return m_Tracks.TryGetValue(trackIndex, out entry) ? entry : null;
        }

        public void ClearTracks() { m_Tracks.Clear(); }
    }

    public class AtlasPage
    {
        public string name;
        public object rendererObject;
    }

    public class AtlasRegion
    {
        public string name;
        public AtlasPage page;
        public float u, v, u2, v2;
        public bool rotate;
    }

    public class Atlas
    {
        readonly List<AtlasRegion> m_Regions;

        public Atlas(List<AtlasPage> pages, List<AtlasRegion> regions) { m_Regions = regions; }

        public AtlasRegion FindRegion(string name) { return m_Regions.Find(r => r.name == name); }
    }
}

namespace Spine.Unity
{
    // An atlas file's materials and the atlas read from it (held here as built).
    public class AtlasAsset : ScriptableObject
    {
        public Material[] materials = new Material[0];
        public Atlas atlas;

        public Atlas GetAtlas() { return atlas; }
    }

    public class SkeletonDataAsset : ScriptableObject
    {
        public AtlasAsset[] atlasAssets = new AtlasAsset[0];
        public SlotData[] slots = new SlotData[0];

        public Atlas[] GetAtlasArray()
        {
            List<Atlas> list = new List<Atlas>();
            foreach (AtlasAsset a in atlasAssets)
                if (a != null && a.GetAtlas() != null) list.Add(a.GetAtlas());
            return list.ToArray();
        }
    }

    public class SkeletonRenderer : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;
        public Skeleton skeleton;
        readonly Dictionary<Material, Material> m_CustomMaterialOverride = new Dictionary<Material, Material>();

        public SkeletonDataAsset SkeletonDataAsset { get { return skeletonDataAsset; } }
        public Skeleton Skeleton { get { return skeleton; } }
        public Dictionary<Material, Material> CustomMaterialOverride { get { return m_CustomMaterialOverride; } }

        // The skeleton in its setup pose, from the data asset set before Awake (empty without one).
        void Awake()
        {
            SlotData[] slots = skeletonDataAsset == null ? new SlotData[0] : skeletonDataAsset.slots;
            skeleton = new Skeleton(Array.ConvertAll(slots, s => new Slot(s.name, new Attachment(s.attachment))));
        }
    }

    public class SkeletonAnimation : SkeletonRenderer
    {
        public Spine.AnimationState state = new Spine.AnimationState();

        // The animation on track 0, or null.
        public string AnimationName
        {
            get
            {
                TrackEntry entry = state.GetCurrent(0);
                return entry == null ? null : entry.Animation.Name;
            }
        }
    }

    public class SkeletonAnimator : SkeletonRenderer { }
}
