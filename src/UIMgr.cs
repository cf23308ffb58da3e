/*
 * Finds or creates a UI panel by class name under the UI root's Camera child and returns its
 * initialized UIBase component.
 */
using UnityEngine;
using System;

public class UIMgr : Singleton<UIMgr> {
    /// <summary>
    /// Returns null when no UI root exists. An existing child named clsname is reused; otherwise
    /// Res/UIPrefab/clsname is loaded, parented under Camera with a reset local transform and
    /// renamed. If the object has no UIBase, one is added through Type.GetType(clsname), so the
    /// name must be a type name. Init runs on every call, not only when the panel is created.
    /// </summary>
    public UIBase GetPanelComponent(string clsname) {
        if (SceneMgr.Instance.UIRoot == null) {
            return null;
        }
        UIBase cs = null;
        GameObject go = null;
        Transform pt = SceneMgr.Instance.UIRoot.transform.Find(string.Format("Camera/{0}", clsname));
        if (pt != null) {
            cs = pt.GetComponent<UIBase>();
            go = pt.gameObject;
        } else {
            string prefabPath = string.Format("Res/UIPrefab/{0}", clsname);
            go = UnityEngine.Object.Instantiate(Resources.Load (prefabPath, typeof(GameObject))) as GameObject;
            go.transform.parent = SceneMgr.Instance.UIRoot.transform.Find("Camera");
            go.transform.localScale = Vector3.one;
            go.transform.localRotation = new Quaternion (0, 0, 0, 1);
            go.transform.localPosition = Vector3.zero;

            go.transform.name = clsname;
            cs = go.GetComponent<UIBase>();
        }

        if (cs == null) {
            if (go != null) {
                cs = go.AddComponent(Type.GetType(clsname))  as UIBase;
            } else {
                Debug.LogError("go is null, clsname:" + clsname);
            }
        }

        if (cs != null) {
            cs.Init();
            cs.SetUIBaseName(clsname);
        } else {
            Debug.LogWarning("null panel, clsname=" + clsname);
        }
        
        return cs;
    }
    
}
