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
            ObjectTranslator.DelayWrapLoader(typeof(NGUIEventDelegate), NGUIEventDelegateWrap.__Register);
            ObjectTranslator.DelayWrapLoader(typeof(UISlider), UISliderWrap.__Register);
        }
    }
}
