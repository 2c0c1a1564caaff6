/*
 * Lets a Spine skeleton's atlas textures be repainted per instance. At Awake a coroutine clones
 * each atlas material into a per-object override and swaps its main texture for a RenderTexture of
 * the same size. It then draws the original texture into that RenderTexture and unloads the
 * original, one material per frame. ChangeTexture looks up the name of the slot's current
 * attachment and waits until that setup has finished. It then finds the atlas region of that name
 * and draws the new texture over that region's rectangle in the matching RenderTexture.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine;
using Spine.Unity;
using AssetBundleBrowser.AssetBundlePacker;
public class SpineClothRender : MonoBehaviour
{
    Spine.Skeleton skeleton;

    SkeletonRenderer skeletonRender;
    /// <summary>
    /// Finds the skeleton from a SkeletonAnimation, falling back to a SkeletonAnimator. It only
    /// does work while skeleton is null, so with neither component present each later call searches
    /// again and fetches skeletonRender again.
    /// </summary>
    void Prepare()
    {
        if (skeleton == null)
        {
            var skeletonAnimation = GetComponent<SkeletonAnimation>();
            if (skeletonAnimation != null) skeleton = skeletonAnimation.skeleton;
            else
            {
                var skeletonAnimator = GetComponent<SkeletonAnimator>();
                if (skeletonAnimator != null) skeleton = skeletonAnimator.skeleton;
            }
            skeletonRender = GetComponent<SkeletonRenderer>();
        }
    }
    /// <summary>
    /// Cloned override materials. m_RenderTextures holds their RenderTextures at the same
    /// positions, and Cover depends on this when it uses an index found in this list.
    /// </summary>
    List<Material> m_Materials;
    List<RenderTexture> m_RenderTextures;
    void Awake()
    {
        StartCoroutine(CoAwake());
    }
    /// <summary>
    /// Set only after every RenderTexture has been created; CoCover waits on it.
    /// </summary>
    bool isAwake;
    protected IEnumerator CoAwake()
    {
        Prepare();
        m_Materials = new List<Material>();
        foreach (var atlasAsset in skeletonRender.SkeletonDataAsset.atlasAssets)
            foreach (var mat in atlasAsset.materials)
            {
                //Spine用的自定义材质需要复制一份BaseMaterial，否则使用共享材质会影响到
                Material material = new Material(mat);
                // Registering the clone under the original atlas material is what makes the
                // renderer draw with the clone in its place.
                skeletonRender.CustomMaterialOverride[mat] = material;
                m_Materials.Add(material);
            }

        m_RenderTextures = new List<RenderTexture>();
        foreach (Material mat in m_Materials)
        {
            Texture tex = mat.mainTexture;
            RenderTexture rt = new RenderTexture(tex.width, tex.height, 0);
            mat.mainTexture = rt;

            // With u=0, v=1, u2=1, v2=0 the quad spans the whole 0..1 ortho space, and its
            // texcoords match its corners, so this is a plain full-size copy of the original
            // texture.
            float[] uvs = new float[] { 0, 1, 1, 0 };
            RenderToRenderTexture(ref rt, tex, uvs, false);
            m_RenderTextures.Add(rt);
            // Once copied, the original is unloaded; the material now samples only the
            // RenderTexture.
            Resources.UnloadAsset(tex);
            tex = null;
            System.GC.Collect();
            // Yielding here spreads the copy-and-collect work over frames, one material per frame.
            yield return new WaitForEndOfFrame();
        }
        Resources.UnloadUnusedAssets();
        isAwake = true;
        yield return null;
    }
    /// <summary>
    /// Takes the rectangle and the rotate flag from an atlas region, so the new texture lands where
    /// that region sits in its page.
    /// </summary>
    void RenderToRenderTexture(ref RenderTexture rt, Texture tex, AtlasRegion region)
    {
        float[] uvs = new float[] { region.u, region.v, region.u2, region.v2 };
        RenderToRenderTexture(ref rt, tex, uvs, region.rotate);
    }

    /// <summary>
    /// Draws tex stretched over the rectangle from (u, v) to (u2, v2) inside rt. GL.LoadOrtho makes
    /// coordinates run 0 to 1 across the target. The previously active RenderTexture is restored
    /// afterwards and the temporary material is destroyed. A null tex draws black.
    /// </summary>
    void RenderToRenderTexture(ref RenderTexture rt, Texture tex, float[] uvs, bool rotate)
    {
        RenderTexture backupActive = RenderTexture.active;
        RenderTexture.active = rt;
        GL.PushMatrix();
        GL.LoadOrtho();
        if (tex == null)
            tex = Texture2D.blackTexture;
        Material material = new Material((Shader)ResourcesManager.LoadByRelativePath("Shader/SpineClothRender.shader"));
        material.SetTexture("_MainTex", tex);
        material.SetPass(0);
        GL.Begin(GL.QUADS);

        float u = uvs[0];
        float v = uvs[1];
        float u2 = uvs[2];
        float v2 = uvs[3];
        if (!rotate)
        {
            GL.TexCoord2(0, 1);
            GL.Vertex3(u, v, 0);

            GL.TexCoord2(1, 1);
            GL.Vertex3(u2, v, 0);

            GL.TexCoord2(1, 0);
            GL.Vertex3(u2, v2, 0);

            GL.TexCoord2(0, 0);
            GL.Vertex3(u, v2, 0);
        }
        else
        {
            // For rotated regions the same texcoords go to corners shifted one step round the
            // rectangle, so the texture is drawn a quarter turn round.
            GL.TexCoord2(0, 1);
            GL.Vertex3(u, v2, 0);

            GL.TexCoord2(1, 1);
            GL.Vertex3(u, v, 0);

            GL.TexCoord2(1, 0);
            GL.Vertex3(u2, v, 0);

            GL.TexCoord2(0, 0);
            GL.Vertex3(u2, v2, 0);
        }
        GL.End();
        GL.PopMatrix();
        RenderTexture.active = backupActive;
        Destroy(material);
    }

    /// <summary>
    /// Finds which RenderTexture serves a region by comparing the name of the region's page
    /// material with each clone's name. Returns -1 when none matches.
    /// </summary>
    int GetRenderTextureIndex(string regionName)
    {
        AtlasRegion region = GetAtlasRegion(regionName);
        Material mat = region.page.rendererObject as Material;
        foreach (Material material in m_Materials)
        {
            if (material.name == mat.name)
                return m_Materials.IndexOf(material);
        }
        return -1;
    }

    /// <summary>
    /// Searches each atlas in order and returns the first region with this name, or null.
    /// </summary>
    AtlasRegion GetAtlasRegion(string regionName)
    {
        Atlas[] atlases = skeletonRender.SkeletonDataAsset.GetAtlasArray();
        AtlasRegion region = null;
        foreach (Atlas atlas in atlases)
        {
            region = atlas.FindRegion(regionName);
            if (region != null)
                break;
        }
        return region;
    }

    /// <summary>
    /// Defers the draw until CoAwake has built the RenderTextures, so ChangeTexture may be called
    /// right after Awake.
    /// </summary>
    IEnumerator CoCover(string regionName, Texture newTexture)
    {
        yield return new WaitUntil(() =>
        {
            return isAwake;
        });
        Cover(regionName, newTexture);
        yield return null;
    }
    void Cover(string regionName, Texture newTexture)
    {
        int index = GetRenderTextureIndex(regionName);
        RenderTexture rt = m_RenderTextures[index];
        AtlasRegion region = GetAtlasRegion(regionName);
        RenderToRenderTexture(ref rt, newTexture, region);
    }
    [System.Obsolete("不需要这么多参数")]
    public void ChangeTexture(Spine.Skeleton sk, MeshRenderer rd, string slotName, Texture2D texture)
    {
        Prepare();
        Slot slot = skeleton.FindSlot(slotName);
        if (slot.Attachment == null) return;
        StartCoroutine(CoCover(slot.Attachment.Name, texture));
    }
    public void ChangeTexture(string slotName, Texture2D texture)
    {
        Prepare();
        Slot slot = skeleton.FindSlot(slotName);
        // An empty slot has no attachment name to look up, so nothing is drawn.
        if (slot.Attachment == null) return;
        StartCoroutine(CoCover(slot.Attachment.Name, texture));
    }

}
