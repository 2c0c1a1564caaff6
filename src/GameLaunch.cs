/*
 * Launch entry: at start it flags hot fixing as needed, picks how scenes and resources load, waits
 * for the asset bundle manager, then instantiates the launch prefab. Asset bundle loading is
 * chosen in every player build, and in the editor when the setting asks for it; otherwise the
 * default pattern is used.
 */
using AssetBundleBrowser.AssetBundlePacker;
using System.Collections;
using UnityEngine;

public class GameLaunch : MonoBehaviour
{
    // Start is called before the first frame update
    private IEnumerator Start()
    {
        TORVILOR.SettingReader.ScriptableObject.IsNeedHotFix = true;

        if (TORVILOR.SettingReader.ScriptableObject.isLoadFromAssetBundle || !Application.isEditor)
        {
            AssetBundleBrowser.AssetBundlePacker.SceneResourcesManager.LoadPattern = new AssetBundleLoadPattern();
            AssetBundleBrowser.AssetBundlePacker.ResourcesManager.LoadPattern = new AssetBundleLoadPattern();
        }
        else
        {
            AssetBundleBrowser.AssetBundlePacker.SceneResourcesManager.LoadPattern = new DefaultLoadPattern();
            AssetBundleBrowser.AssetBundlePacker.ResourcesManager.LoadPattern = new DefaultLoadPattern();
        }

        // WaitForLaunch is polled every frame until it returns true.
        yield return new WaitUntil(() =>
        {
            return AssetBundleManager.Instance.WaitForLaunch(); 
        });

        GameObject.Instantiate(ResourcesManager.LoadMainAppResource(typeof(GameObject),
                                                                    "UI/GeneralUI/Prefabs/GameLaunch.prefab"));
    }
}
