/*
 * Hands xLua, for each of thirteen types, the generated wrap method that binds it, without running
 * any of them yet: each line passes that wrap's __Register as a delegate to
 * ObjectTranslator.DelayWrapLoader. XLuaManager and XLuaManagerMain both call Register in Awake
 * just before constructing their LuaEnv, so every loader is already in place when either
 * environment is created.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// The bindings of this folder, one line each. A binding's __Register runs the first time a
    /// LuaEnv reaches its type, so this runs before any LuaEnv is created.
    /// </summary>
    public static class XLuaGenAutoRegister
    {
        public static void Register()
        {
            ObjectTranslator.DelayWrapLoader(typeof(CanvasUtil), CanvasUtilWrap.__Register);
            ObjectTranslator.DelayWrapLoader(typeof(CircleTip), CircleTipWrap.__Register);
            ObjectTranslator.DelayWrapLoader(typeof(ConsoleLogWindow), ConsoleLogWindowWrap.__Register);
            ObjectTranslator.DelayWrapLoader(typeof(GameManager), GameManagerWrap.__Register);
            ObjectTranslator.DelayWrapLoader(typeof(GameUtils), GameUtilsWrap.__Register);
            ObjectTranslator.DelayWrapLoader(typeof(MoveInOutScreenAdapter), MoveInOutScreenAdapterWrap.__Register);
            ObjectTranslator.DelayWrapLoader(typeof(NGUIEventDelegate), NGUIEventDelegateWrap.__Register);
            ObjectTranslator.DelayWrapLoader(typeof(ScrollItem), ScrollItemWrap.__Register);
            ObjectTranslator.DelayWrapLoader(typeof(UISlider), UISliderWrap.__Register);
            // The two Timeline track types are written with their full namespace because this file
            // imports only System and XLua, while the game's own types above need no prefix.
            ObjectTranslator.DelayWrapLoader(typeof(UnityEngine.Timeline.AudioTrack), UnityEngineTimelineAudioTrackWrap.__Register);
            ObjectTranslator.DelayWrapLoader(typeof(UnityEngine.Timeline.PlayableTrack), UnityEngineTimelinePlayableTrackWrap.__Register);
            ObjectTranslator.DelayWrapLoader(typeof(WJNGUITools), WJNGUIToolsWrap.__Register);
            ObjectTranslator.DelayWrapLoader(typeof(WJUtils), WJUtilsWrap.__Register);
        }
    }
}
