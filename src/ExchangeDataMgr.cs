/*
 * Caches the pearl exchange catalogue, split into real and virtual goods, together with the
 * exchange records, all filled from server replies. The Send methods issue queries through NetMgr.
 * The matching OnSyn handlers merge goods by id or append records and raise a pending flag. Update
 * turns that flag into one ExchangeCenterUI refresh once more than 0.05 s has passed.
 * OnExchangeGoodSuccess handles the reply to an exchange request by adjusting the stock of the
 * matching good and showing a tip.
 */
using MileZa.Net;
using net;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ExchangeDataMgr : Singleton<ExchangeDataMgr>
{
    private List<ExchangeGood> m_lsRealGoods;

    private List<ExchangeGood> m_lsVirtualGoods;

    private List<ExchangeRecord> m_lsRecords;

    /// <summary>
    /// Seconds accumulated since the last sync reply while a refresh is pending.
    /// </summary>
    private float m_fMsgTime;

    /// <summary>
    /// Set by each OnSyn handler; while it is true, Update counts time toward the refresh.
    /// </summary>
    private bool m_bMsging;

    /// <summary>
    /// Stored for callers through PearlNumInit; Reset sets it back to false.
    /// </summary>
    private bool m_bPearlInit;

    /// <summary>
    /// Exposed read-only through MsgIntervalTime; nothing here reads it.
    /// </summary>
    private float m_fIntervalTime = 30f;

    public bool PearlNumInit
    {
        get
        {
            return this.m_bPearlInit;
        }
        set
        {
            this.m_bPearlInit = value;
        }
    }

    /// <summary>
    /// Read directly from the user state each time, not cached here.
    /// </summary>
    public long CurPearlNum
    {
        get
        {
            return (long)gameInfo.getInstance().UserSelf.PearlNum;
        }
    }

    public float MsgIntervalTime
    {
        get
        {
            return this.m_fIntervalTime;
        }
    }

    public ExchangeDataMgr()
    {
        this.m_lsRealGoods = new List<ExchangeGood>();
        this.m_lsVirtualGoods = new List<ExchangeGood>();
        this.m_lsRecords = new List<ExchangeRecord>();
    }

    /// <summary>
    /// Each sync handler resets the timer, so several replies arriving within 0.05 s of each other
    /// produce a single OnExchangeDataUpdate call after the last one.
    /// </summary>
    public void Update()
    {
        if (this.m_bMsging)
        {
            this.m_fMsgTime += Time.deltaTime;
            if (this.m_fMsgTime > 0.05f)
            {
                this.m_fMsgTime = 0f;
                this.m_bMsging = false;
                ExchangeCenterUI.Instance.OnExchangeDataUpdate();
            }
        }
    }

    public void Reset()
    {
        this.m_lsRealGoods.Clear();
        this.m_lsVirtualGoods.Clear();
        this.m_lsRecords.Clear();
        this.PearlNumInit = false;
    }

    public int RealGoodCount
    {
        get
        {
            return this.m_lsRealGoods.Count;
        }
    }

    public int VirtualGoodCount
    {
        get
        {
            return this.m_lsVirtualGoods.Count;
        }
    }

    public int RecordCount
    {
        get
        {
            return this.m_lsRecords.Count;
        }
    }

    /// <summary>
    /// The index must be non-negative; an index at or past the end returns null instead of
    /// throwing.
    /// </summary>
    public ExchangeGood GetRealGoodInfo(int iIdx)
    {
        if (iIdx >= this.m_lsRealGoods.Count)
        {
            return null;
        }
        return this.m_lsRealGoods[iIdx];
    }

    public ExchangeGood GetVirtualGoodInfo(int iIdx)
    {
        if (iIdx >= this.m_lsVirtualGoods.Count)
        {
            return null;
        }
        return this.m_lsVirtualGoods[iIdx];
    }

    public ExchangeRecord GetRecordInfo(int iIdx)
    {
        if (iIdx >= this.m_lsRecords.Count)
        {
            return null;
        }
        return this.m_lsRecords[iIdx];
    }

    /// <summary>
    /// Linear search returning the position of the first good with this id, or -1.
    /// </summary>
    private int isHaveRealGood(int iGoodID)
    {
        int count = this.m_lsRealGoods.Count;
        for (int i = 0; i < count; i++)
        {
            if (this.m_lsRealGoods[i].m_iGoodID == iGoodID)
            {
                return i;
            }
        }
        return -1;
    }

    private int isHaveVirtualGood(int iGoodID)
    {
        int count = this.m_lsVirtualGoods.Count;
        for (int i = 0; i < count; i++)
        {
            if (this.m_lsVirtualGoods[i].m_iGoodID == iGoodID)
            {
                return i;
            }
        }
        return -1;
    }

    public void SendQueryPearlNum()
    {
        NetMgr.GetSingletonPtr().sendQueryDataNum(14);
    }

    public void SendQueryRealData()
    {
        NetMgr.GetSingletonPtr().SendQueryExchangCenterData(emExchangeType.em_TYPE_REAL);
    }

    public void SendQueryVirtualData()
    {
        NetMgr.GetSingletonPtr().SendQueryExchangCenterData(emExchangeType.em_TYPE_VIRTUAL);
    }

    /// <summary>
    /// Records are cleared before querying because OnSynRecordData only appends; without this,
    /// repeated queries would duplicate entries.
    /// </summary>
    public void SendQueryRecords()
    {
        this.m_lsRecords.Clear();
        NetMgr.GetSingletonPtr().SendQueryExchangCenterData(emExchangeType.em_TYPE_RECORD);
    }

    public void SendExchangeGood(int iGoodID, emExchangeType emType, string strParam1 = "", string strParam2 = "")
    {
        NetMgr.GetSingletonPtr().SendExchangGood(emType, iGoodID, strParam1, strParam2);
    }

    /// <summary>
    /// Forwards the new pearl count to the exchange UI only while its game object is active.
    /// </summary>
    public void onSynPearlNumChange()
    {
        if (ExchangeCenterUI.Instance.gameObject.activeSelf)
        {
            ExchangeCenterUI.Instance.OnSynPearlNum();
        }
    }

    /// <summary>
    /// Goods already cached are updated in place and new ids are appended, so a reply refreshes the
    /// goods it lists and leaves the ones it omits untouched.
    /// </summary>
    public void OnSynRealData(CExchgInfo[] info)
    {
        this.m_fMsgTime = 0f;
        this.m_bMsging = true;
        int count = info.Length;
        for (int i = 0; i < count; i++)
        {
            int index = this.isHaveRealGood((int)info[i].eid);
            if (index == -1)
            {
                ExchangeGood exchangeGood = new ExchangeGood();
                exchangeGood.setValue(info[i]);
                this.m_lsRealGoods.Add(exchangeGood);
            }
            else
            {
                this.m_lsRealGoods[index].setValue(info[i]);
            }
        }
    }

    public void OnSynVirtualData(CExchgInfo[] info)
    {
        this.m_fMsgTime = 0f;
        this.m_bMsging = true;
        int count = info.Length;
        for (int i = 0; i < count; i++)
        {
            int index = this.isHaveVirtualGood((int)info[i].eid);
            if (index == -1)
            {
                ExchangeGood exchangeGood = new ExchangeGood();
                exchangeGood.setValue(info[i]);
                this.m_lsVirtualGoods.Add(exchangeGood);
            }
            else
            {
                this.m_lsVirtualGoods[index].setValue(info[i]);
            }
        }
    }

    /// <summary>
    /// Every reply entry becomes a new record in reply order, with no duplicate check.
    /// </summary>
    public void OnSynRecordData(CExchgDeal[] info)
    {
        this.m_fMsgTime = 0f;
        this.m_bMsging = true;
        int count = info.Length;
        for (int i = 0; i < count; i++)
        {
            ExchangeRecord exchangeRecord = new ExchangeRecord();
            exchangeRecord.setValue(info[i]);
            this.m_lsRecords.Add(exchangeRecord);
        }
    }

    /// <summary>
    /// Does nothing unless MiddleScene exists. Otherwise the exchange loading indicator closes and
    /// bType picks one of the string table tips; a bType outside 0 to 5 closes the indicator and
    /// shows no tip.
    /// </summary>
    public void OnExchangeGoodSuccess(SynPearlExchangeCallback info)
    {
        if (gameInfo.getInstance().MiddleScene != null)
        {
            LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Exchange);
            if (info.bType == 0)
            {
                string @string = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4829);
                TipDialogUI.Instance.ShowTip(@string, true);
            }
            else if (info.bType == 1)
            {
                // Real goods are searched first, then virtual goods, and the first match takes the
                // server's remaining count; an id in neither list only triggers the refresh and
                // the tip.
                int index = -1;
                index = this.isHaveRealGood(info.iGoodID);
                if (index != -1)
                {
                    this.m_lsRealGoods[index].m_iSurplus = info.iSurplus;
                }
                else if (index == -1)
                {
                    index = this.isHaveVirtualGood(info.iGoodID);
                    if (index != -1)
                    {
                        this.m_lsVirtualGoods[index].m_iSurplus = info.iSurplus;
                    }
                }
                ExchangeCenterUI.Instance.ResetRecordTime();
                ExchangeCenterUI.Instance.OnExchangeDataUpdate();
                string @string = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4830);
                TipDialogUI.Instance.ShowTip(@string, true);
            }
            else if (info.bType == 2)
            {
                // This result sets the matching good's remaining count to zero rather than taking
                // a value from the reply.
                int index = -1;
                index = this.isHaveRealGood(info.iGoodID);
                if (index != -1)
                {
                    this.m_lsRealGoods[index].m_iSurplus = 0L;
                }
                else if (index == -1)
                {
                    index = this.isHaveVirtualGood(info.iGoodID);
                    if (index != -1)
                    {
                        this.m_lsVirtualGoods[index].m_iSurplus = 0L;
                    }
                }
                ExchangeCenterUI.Instance.OnExchangeDataUpdate();
                string @string = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4831);
                TipDialogUI.Instance.ShowTip(@string, true);
            }
            else if (info.bType == 3)
            {
                string @string = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4832);
                TipDialogUI.Instance.ShowTip(@string, true);
            }
            else if (info.bType == 4)
            {
                string @string = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4833);
                TipDialogUI.Instance.ShowTip(@string, true);
            }
            else if (info.bType == 5)
            {
                string @string = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4834);
                TipDialogUI.Instance.ShowTip(@string, true);
            }
        }
    }
}
