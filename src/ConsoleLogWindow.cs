/*
 * An in-game log console. A log handler appends every message and its type to two shared static
 * lists. While the panel is shown, a coroutine drains those lists into a small stack of Text
 * blocks under contentGo, with the newest lines at the top. SetVisible drives showing and hiding
 * through a coroutine, which disables the first UICamera while the panel is open and re-enables it
 * on hide. Outside the editor, an error or exception opens the panel by itself, and the clear and
 * close buttons destroy every Text block.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <remarks>
/// 日志窗口，主要是为了移动端使用
/// </remarks>
public class ConsoleLogWindow : MonoBehaviour
{

    public bool m_IsVisible = false;
    private Text currentLogText = null;

    public GameObject contentGo = null;
    public GameObject panelGo = null;
    public Button clearBtn;
    public Button closeBtn;
    private UICamera uiCamera = null;
    private Coroutine addLogCoroutine = null;

    /// <summary>
    /// The log handler in Start fills these two lists in parallel, so index i of both describes the
    /// same message. Being static, they keep collecting while the panel is hidden, and only
    /// AddLogToWindow empties them.
    /// </summary>
    public static List<string> m_logEntries = new List<string>();
    public static List<LogType> m_logTypeEntries = new List<LogType>();

    private void Awake()
    {
        clearBtn.onClick.AddListener(() =>
        {
            OnClick(clearBtn);
        });

        closeBtn.onClick.AddListener(() =>
        {
            OnClick(closeBtn);
        });

        panelGo.SetActive(false);
        m_IsVisible = false;
        // Keeps the window and the log handler registered in Start alive across scene loads.
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// 响应点击
    /// </summary>
    /// <param name="btn"></param>
    private void OnClick(Button btn)
    {

        if (btn == clearBtn)
        {
            Transform contentTrans = contentGo.transform;
            while (contentTrans.childCount != 0)
            {
                Transform child_trans = contentTrans.GetChild(0);
                // Detaching first is what lets the loop end: Destroy is deferred to the end of the
                // frame, so without it childCount would never drop. currentLogText then refers to
                // a destroyed Text, which Unity's null check treats as null, so CreateText makes a
                // fresh block.
                child_trans.SetParent(null);
                GameObject.Destroy(child_trans.gameObject);
            }
        }
        else if (btn == closeBtn)
        {
            Transform contentTrans = contentGo.transform;
            while (contentTrans.childCount != 0)
            {
                Transform child_trans = contentTrans.GetChild(0);
                child_trans.SetParent(null);
                GameObject.Destroy(child_trans.gameObject);
            }

            SetVisible(false);
        }
    }

    void Start()
    {
        Application.logMessageReceived += delegate (string condition, string stackTrace, LogType type)
        {
            if (!Application.isEditor)
                if (type == LogType.Exception || type == LogType.Error)
                    SetVisible(true);

            m_logTypeEntries.Add(type);
            m_logEntries.Add(string.Format("<b>{0}</b>\n<size=20>{1}</size>", condition, stackTrace));
        };
    }

    public void SetVisible(bool isVisible)
    {
        // Only a real change starts a coroutine, so repeated calls with the same value do nothing.
        if (m_IsVisible != isVisible)
        {
            m_IsVisible = isVisible;
            StartCoroutine(SetVisibleCo(m_IsVisible));
        }
    }

    IEnumerator SetVisibleCo(bool isVisible)
    {
        if (isVisible)
        {
            yield return new WaitUntil(() =>
            {
                return UICamera.first != null;
            });


            yield return null;

            uiCamera = UICamera.first;
            uiCamera.enabled = false;

            panelGo.SetActive(true);
            addLogCoroutine = StartCoroutine(AddLogToWindow());
        }
        else
        {

            // uiCamera is assigned only once a show has completed, so a hide before any show
            // leaves cameras untouched.
            if (uiCamera) uiCamera.enabled = true;

            panelGo.SetActive(false);
            if (addLogCoroutine != null)
            {
                StopCoroutine(addLogCoroutine);
                addLogCoroutine = null;
            }
        }

        yield return null;
    }

    private string GetFormatLog(LogType logType, string logMsg)
    {
        var format = string.Empty;

        switch (logType)
        {
            case LogType.Exception:
            case LogType.Error:
                format = "<color=red>{0}</color>";
                break;
            case LogType.Warning:
                format = "<color=yellow>{0}</color>";
                break;
            case LogType.Log:
            case LogType.Assert:
                format = "<color=white>{0}</color>";
                break;
            default:
                break;
        }

        var formatLog = "\n" + string.Format(format, logMsg);
        return formatLog;
    }

    private void CreateText()
    {
        // A block is needed when none exists yet or the current one passes 10000 characters. With
        // three children already present, the last and oldest block is moved to the top and
        // emptied instead of creating another. For example, the first block is created at start, a
        // second at the first overflow, a third at the next, and the third overflow recycles the
        // first block.
        if (currentLogText == null || currentLogText.text.Length > 10000)
        {
            if (contentGo.transform.childCount > 2)
            {
                var child_trans = contentGo.transform.GetChild(contentGo.transform.childCount - 1);
                child_trans.SetAsFirstSibling();
                currentLogText = child_trans.gameObject.GetComponent<Text>();
                currentLogText.text = string.Empty;
            }
            else
            {
                var go = Instantiate(Resources.Load("ConsoleLogWindow/LogText")) as GameObject;
                go.transform.SetParent(contentGo.transform);
                go.transform.SetAsFirstSibling();

                currentLogText = go.GetComponent<Text>();
                currentLogText.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Drains the queue each frame in a loop. It ends only through StopCoroutine on hide.
    /// </summary>
    private IEnumerator AddLogToWindow()
    {
        while (true)
        {
            if (m_logTypeEntries == null || m_logTypeEntries.Count == 0)
            {
                yield return new WaitUntil(() =>
                {
                    return m_logTypeEntries.Count > 0;
                });
            }

            var tempTxt = string.Empty;
            for (int i = 0; i < m_logTypeEntries.Count; i++)
            {
                CreateText();
                tempTxt = currentLogText.text;
                // Each entry is prepended with its own leading newline, so the newest message sits
                // at the top of the current block.
                currentLogText.text = GetFormatLog(m_logTypeEntries[i], m_logEntries[i]) + tempTxt;
            }

            m_logTypeEntries.Clear();
            m_logEntries.Clear();

            yield return new WaitForEndOfFrame();
        }
    }

}
