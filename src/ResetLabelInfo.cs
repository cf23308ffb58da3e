/*
 * On Awake, replaces the attached UILabel's text with the string-table entry at the serialized
 * index _strIndex.
 */
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class ResetLabelInfo : MonoBehaviour {
    [SerializeField]
    private int _strIndex;

    private void Awake() {
        GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(_strIndex);
    }
}
