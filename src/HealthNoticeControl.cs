/*
 * Shows the health notice and publication codes. The whole object is hidden unless the notice is
 * enabled and the language setting is Chinese. The three labels show the codes in pairs only when
 * showTorvilorGameCode is set; otherwise the labels are hidden.
 */
using UnityEngine;
using UnityEngine.UI;

/// <remarks>
/// 健康公告
/// </remarks>
public class HealthNoticeControl : MonoBehaviour
{
    public bool showHealthNotice = false;
    public bool showTorvilorGameCode = false;
    public UILabel copyright1Lbl;
    public UILabel copyright2Lbl;
    public UILabel copyright3Lbl;
    [Tooltip("批准文号")]
    public string code1 = "新广出审【2017】8596号";
    [Tooltip("出版物号")]
    public string code2 = "ISBN 978-7-498-01576-1";
    [Tooltip("游戏著作权人")]
    public string code3 = "游戏著作权人:示例工作室";
    [Tooltip("出版服务单位")]
    public string code4 = "出版服务单位:样例出版服务商";
    [Tooltip("文网文编号")]
    public string code5 = "川网文〔2017〕6582-284号";
    [Tooltip("文化部备案编号")]
    public string code6 = "文网游备字〔2017〕Ｍ-CSG 2365号";

    private void Awake()
    {
        // The lowercased enum name must equal "chinese" exactly, so ChineseSimplified or
        // ChineseTraditional also hide the object. The rest of Awake still runs after the
        // deactivation.
        if (!showHealthNotice || TORVILOR.SettingReader.ScriptableObject.Language.ToString().ToLower() != "chinese")
            gameObject.SetActive(false);

        if (showTorvilorGameCode)
        {
            copyright1Lbl.text = code1 + " " + code2;
            copyright2Lbl.text = code3 + " " + code4;
            copyright3Lbl.text = code5 + " " + code6;
        }
        else
        {
            copyright1Lbl.gameObject.SetActive(false);
            copyright2Lbl.gameObject.SetActive(false);
            copyright3Lbl.gameObject.SetActive(false);
        }
    }
}
