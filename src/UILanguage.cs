/*
 * At start, sets the attached UILabel's text to the string-table entry for the serialized id.
 */
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class UILanguage : MonoBehaviour
{
    [SerializeField]
    private int _languageId;

    void Start()
    {
        transform.GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(_languageId);
    }
}
