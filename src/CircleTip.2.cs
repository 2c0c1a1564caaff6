using UnityEngine;
using System.Collections.Generic;

#region CircleTip
public class CircleTip : MonoBehaviour
{
    public delegate void EventPlayFinish();
    public event EventPlayFinish OnPlayFinish;

    public Animation m_animation;
    public bool m_updateOpen = false;
    public float m_interval = 1f;
    public string m_aniName = "";
    public List<GameObject> m_fromList = new List<GameObject>();
    public List<MoveToGameObject> m_moveList = new List<MoveToGameObject>();
    public bool m_autoMoveSavePosition = false; // tips移动到目标对象后是否保存对象位置            
    public bool m_useTipsObject = false; // 是否使用tipsObject对象           
    public bool m_moveToTipsObjectPlay = false; // 是否tipsObject移动到目标点开始播放动画
    public List<GameObject> m_tipsObjectList = new List<GameObject>();

#region PlayAnimation
    public void PlayAnimation(string aniName)
    {
        m_animation[aniName].time = 0f;
        m_animation[aniName].clip.wrapMode = WrapMode.Once;
        m_animation.Play(aniName);
    }
#endregion 

#region ActiveUpdate
    public void ActiveUpdate(bool a_active, bool a_isLast = false)
    {
        m_updateOpen = a_active;
        if (a_active)
            Play();
        else
        {
            if (a_isLast)
                Stop();
        }
    }
#endregion 
    
#region Play
    public void Play()
    {
    }
#endregion 
#region CanPlay
    public bool CanPlay()
    {
        return false;
    }
#endregion 

#region AniFinish
    public void AniFinish(string a_name)
    {
    }
#endregion 

#region Stop
    public void Stop(bool p_copyAni = true, bool p_updateOpen = true)
    {
    }
#endregion 

#region StopAnimation
    public void StopAnimation()
    {
    }
#endregion

#region RemoveTipsObject
    public void RemoveTipsObject(GameObject go)
    {
    }
#endregion 

#region DoTweenInfo
    public class MoveToGameObject
    {
        public string moveName; //节点名称
        public float delayTime; //延迟时间
        public float resetTime; //重置
        public Vector3 resetPosition; //重置目标位置
        public float moveTime; //移动时间
        public Vector3 movePosition; //移动目标位置
        public float backTime; //回退时间
        public Vector3 backPosition; //回退目标位置
        public string ease; //dotween特效
        public bool isEnable; //是否打开

        public MoveToGameObject()
        {
            moveName = ""; delayTime = 0f; resetTime = 0f; resetPosition = Vector3.zero; moveTime = 0f; movePosition = Vector3.zero; backTime = 0f; backPosition = Vector3.zero; ease = ""; isEnable = false;
        }

        public void RESET()
        {
            moveName = ""; delayTime = 0f; resetTime = 0f; resetPosition = Vector3.zero; moveTime = 0f; movePosition = Vector3.zero; backTime = 0f; backPosition = Vector3.zero; ease = ""; isEnable = false;
        }
    }
#endregion 
}
#endregion 
