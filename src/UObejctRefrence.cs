/*
 * Holds a list of Unity objects, set in the inspector and fetched by index. GetObject checks the
 * list and the index, and CreateInstance clones the entry it returns. CreateAndInitGameObject then
 * parents such a clone under this object with its local transform reset. Each failure along the
 * way is logged and gives null.
 */
using System.Collections.Generic;
using UnityEngine;

public class UObejctRefrence : MonoBehaviour
{
    public List<Object> objectList;

    public Object GetObject(int idx)
    {
        if (objectList == null)
        {
            Debug.Log("UObejctRefrence objectList is null: " + gameObject.name);
            return null;
        }
        // Valid indices are 0 to Count-1. For example, with 3 entries, idx 3 logs and returns
        // null.
        if (idx < 0 || idx >= objectList.Count)
        {
            Debug.Log(string.Format("UObejctRefrence CreateInstance out of bound: {0} length:{1} idx:{2}", gameObject.name, objectList.Count, idx));
            return null;
        }
        return objectList[idx];
    }

    public Object CreateInstance(int idx)
    {
        Object o = GetObject(idx);
        // Unity's != on Object also treats a destroyed entry as null, so no clone is made for it.
        return o != null ? Object.Instantiate(o) : null;
    }

    public GameObject CreateAndInitGameObject(int idx)
    {
        // This cast throws if the entry is not a GameObject, for example a texture or a component.
        GameObject instance = (GameObject)CreateInstance(idx);
        if (instance != null)
        {
            Transform tfm = instance.transform;
            // SetParent keeps the world position by default, so the local values are reset after
            // parenting.
            tfm.SetParent(transform);
            tfm.localScale = Vector3.one;
            tfm.localPosition = Vector3.zero;
            tfm.localEulerAngles = Vector3.zero;
        }
        return instance;
    }
}
