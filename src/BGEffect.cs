/*
 * Swaps the three stacked background UITextures between per-scene normal materials and boss
 * materials. DoMyAwake indexes the inspector material arrays by material name, and every setter
 * then resolves names through those dictionaries, so awake must run before Start or any setter.
 * Start shows the first three normal materials. SetNormalBg reads names from the tollgate CSV,
 * SetBossBg builds them from the scene index, and SetBgEffect switches between the two using
 * m_bBossBg. Each setter rescales the three children by the same screen-height ratio before it
 * assigns a material and texture.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class BGEffect : MonoSingleton<BGEffect>
{
    /// <summary>
    /// Normal background materials. The names of these assets become the keys that SetBGTexture and
    /// SetNormalBg look up, and Start needs at least three entries here.
    /// </summary>
    public Material[] m_matBG;
    /// <summary>
    /// Boss materials, looked up by names of the form Boss&lt;scene&gt;-&lt;slot&gt;, for example
    /// Boss3-2.
    /// </summary>
    public Material[] m_matBossBG;
    private System.Collections.Generic.Dictionary<string, UnityEngine.Material> m_dicMat = new System.Collections.Generic.Dictionary<string, UnityEngine.Material>();
    private System.Collections.Generic.Dictionary<string, UnityEngine.Material> m_dicBossMat = new System.Collections.Generic.Dictionary<string, UnityEngine.Material>();
    void Start()
    {
        // Reads indices 0 to 2 directly, so the array must hold at least three materials, and
        // their names must be keys that DoMyAwake put in m_dicMat.
        SetBGTexture(m_matBG[0].name, m_matBG[1].name, m_matBG[2].name);
    }
    public override void DoMyAwake()
    {
        base.DoMyAwake();

        // The Count check keeps a repeated awake from rebuilding the map. Within one build, a
        // duplicate material name keeps the first material and skips later ones.
        if (m_matBG.Length > 0 && m_dicMat.Count <= 0)
        {
            for (int i = 0, max = m_matBG.Length; i < max; ++i)
            {
                if (!m_dicMat.ContainsKey(m_matBG[i].name))
                {
                    m_dicMat.Add(m_matBG[i].name, m_matBG[i]);
                }
            }
        }

        if (m_matBossBG.Length > 0 && m_dicBossMat.Count <= 0)
        {
            for (int i = 0, max = m_matBossBG.Length; i < max; ++i)
            {
                if (!m_dicBossMat.ContainsKey(m_matBossBG[i].name))
                {
                    m_dicBossMat.Add(m_matBossBG[i].name, m_matBossBG[i]);
                }
            }
        }

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Each name is looked up in m_dicMat, so an unknown name throws before that slot's texture is
    /// assigned.
    /// </summary>
    public void SetBGTexture(string bg1, string bg2, string bg3)
    {
        float aspectScale = 1f;
        float scaleRatio = 1f;
        // Heights above 512 scale the stretch by height/512, so 640 gives 1.25. A ratio above 1.5
        // (heights over 768, such as 1080 giving about 2.11) falls back to 1, as do heights of 512
        // or less.
        if (Screen.height > 512)
        {
            scaleRatio = (float)(Screen.height / 512f);
            if (scaleRatio > 1.5f)
            {
                scaleRatio = 1f;
            }
            else
            {
                aspectScale = scaleRatio;
            }
        }

        GameObject g = transform.Find("Texture-1").gameObject;
        UIStretch st = g.transform.GetComponent<UIStretch>();
        st.relativeSize.x = st.relativeSize.y = scaleRatio;
        SetBGTexture(g.transform.GetComponent<UITexture>(), m_dicMat[bg1]);
        g = transform.Find("Texture-2").gameObject;
        st = g.transform.GetComponent<UIStretch>();
        st.relativeSize.x = st.relativeSize.y = scaleRatio;
        SetBGTexture(g.transform.GetComponent<UITexture>(), m_dicMat[bg2]);

        g = transform.Find("Texture-3").gameObject;
        st = g.transform.GetComponent<UIStretch>();
        st.relativeSize.x = st.relativeSize.y = scaleRatio;
        SetBGTexture(g.transform.GetComponent<UITexture>(), m_dicMat[bg3]);
    }

    /// <summary>
    /// True while the boss materials are on screen. SetBgEffect reads it to decide which set to
    /// show next.
    /// </summary>
    bool m_bBossBg = false;

    public void SetNormalBg()
    {
        m_bBossBg = false;

        float aspectScale = 1f;
        float scaleRatio = 1f;
        if (Screen.height > 512)
        {
            scaleRatio = (float)(Screen.height / 512f);
            if (scaleRatio > 1.5f)
            {
                scaleRatio = 1f;
            }
            else
            {
                aspectScale = scaleRatio;
            }
        }

        GameObject g = transform.Find("Texture-1").gameObject;
        UIStretch st = g.transform.GetComponent<UIStretch>();
        st.relativeSize.x = st.relativeSize.y = scaleRatio;

        // Rows are keyed by CurrentSceneIndex + 1. A null or empty name falls back to row 1, and
        // the resulting name must exist in m_dicMat.
        string strBGName = Singleton<CSVLoadMgr>.Instance.m_TollgateCSV.GetMaterial1Name(gameInfo.getInstance().CurrentSceneIndex + 1, (int)1);
        if( strBGName == null || strBGName == "" )
        {
            strBGName = Singleton<CSVLoadMgr>.Instance.m_TollgateCSV.GetMaterial1Name(1, (int)1);
        }

        g.transform.GetComponent<UITexture>().uvRect = new Rect(0, 0, 0, 0);
        g.transform.GetComponent<UITexture>().material = m_dicMat[strBGName];
        g.transform.GetComponent<UITexture>().mainTexture = m_dicMat[strBGName].mainTexture;
        g = transform.Find("Texture-2").gameObject;
        st = g.transform.GetComponent<UIStretch>();
        st.relativeSize.x = st.relativeSize.y = scaleRatio;

        strBGName = Singleton<CSVLoadMgr>.Instance.m_TollgateCSV.GetMaterial2Name(gameInfo.getInstance().CurrentSceneIndex + 1, (int)2);
        if (strBGName == null || strBGName == "")
        {
            strBGName = Singleton<CSVLoadMgr>.Instance.m_TollgateCSV.GetMaterial1Name(1, (int)2);
        }

        g.transform.GetComponent<UITexture>().uvRect = new Rect(0, 0, 0, 0);
        g.transform.GetComponent<UITexture>().material = m_dicMat[strBGName];
        g.transform.GetComponent<UITexture>().mainTexture = m_dicMat[strBGName].mainTexture;

        g = transform.Find("Texture-3").gameObject;
        st = g.transform.GetComponent<UIStretch>();
        st.relativeSize.x = st.relativeSize.y = scaleRatio;


        strBGName = Singleton<CSVLoadMgr>.Instance.m_TollgateCSV.GetMaterial3Name(gameInfo.getInstance().CurrentSceneIndex + 1, (int)3);
        if (strBGName == null || strBGName == "")
        {
            strBGName = Singleton<CSVLoadMgr>.Instance.m_TollgateCSV.GetMaterial1Name(1, (int)3);
        }

        g.transform.GetComponent<UITexture>().uvRect = new Rect(0, 0, 0, 0);
        g.transform.GetComponent<UITexture>().material = m_dicMat[strBGName];
        g.transform.GetComponent<UITexture>().mainTexture = m_dicMat[strBGName].mainTexture;
    }

    /// <summary>
    /// From boss it goes back to normal, otherwise it tries boss. If SetBossBg finds no boss
    /// material it leaves the flag false, so the next call tries the boss set again.
    /// </summary>
    public void SetBgEffect()
    {
        if(m_bBossBg == true)
        {
            SetNormalBg();
        }
        else
        {
            SetBossBg();
        }
    }

    void SetBossBg()
    {
        m_bBossBg = true;
        float aspectScale = 1f;
        float scaleRatio = 1f;
        if (Screen.height > 512)
        {
            scaleRatio = (float)(Screen.height / 512f);
            if (scaleRatio > 1.5f)
            {
                scaleRatio = 1f;
            }
            else
            {
                aspectScale = scaleRatio;
            }
        }

        GameObject g = transform.Find("Texture-1").gameObject;
        UIStretch st = g.transform.GetComponent<UIStretch>();
        st.relativeSize.x = st.relativeSize.y = scaleRatio;

        // For CurrentSceneIndex 2 this builds Boss3-1. A missing first key clears the flag and
        // returns with Texture-1 already rescaled but no material changed.
        string strBGName = "Boss" + (gameInfo.getInstance().CurrentSceneIndex + 1) + "-1";
        
        if(!m_dicBossMat.ContainsKey(strBGName))
        {
            m_bBossBg = false;
            return;
        }

        g.transform.GetComponent<UITexture>().uvRect = new Rect(0, 0, 0, 0);
        g.transform.GetComponent<UITexture>().material = m_dicBossMat[strBGName];
        g.transform.GetComponent<UITexture>().mainTexture = m_dicBossMat[strBGName].mainTexture;

        // Slots 2 and 3 are looked up without a check, so once the first boss material exists, all
        // three Boss<scene>-<slot> materials must be present.
        g = transform.Find("Texture-2").gameObject;
        st = g.transform.GetComponent<UIStretch>();
        st.relativeSize.x = st.relativeSize.y = scaleRatio;
         
         strBGName = "Boss"+(gameInfo.getInstance().CurrentSceneIndex + 1)+"-2";
        g.transform.GetComponent<UITexture>().uvRect = new Rect(0, 0, 0, 0);
        g.transform.GetComponent<UITexture>().material = m_dicBossMat[strBGName];
        g.transform.GetComponent<UITexture>().mainTexture = m_dicBossMat[strBGName].mainTexture;

        g = transform.Find("Texture-3").gameObject;
        st = g.transform.GetComponent<UIStretch>();
        st.relativeSize.x = st.relativeSize.y = scaleRatio;

         strBGName = "Boss"+(gameInfo.getInstance().CurrentSceneIndex + 1)+"-3";
        g.transform.GetComponent<UITexture>().uvRect = new Rect(0, 0, 0, 0);
        g.transform.GetComponent<UITexture>().material = m_dicBossMat[strBGName];
        g.transform.GetComponent<UITexture>().mainTexture = m_dicBossMat[strBGName].mainTexture;
    }

    /// <summary>
    /// Used by the three-name overload for each slot. It sets the widget's uvRect, then assigns the
    /// material and mirrors that material's mainTexture onto the widget.
    /// </summary>
    public void SetBGTexture( UITexture uiTex ,Material mat )
    {
        uiTex.uvRect = new Rect(0, 0, 0, 0);
        uiTex.material = mat;
        uiTex.mainTexture = mat.mainTexture;
    }
}
