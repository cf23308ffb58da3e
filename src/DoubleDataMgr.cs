/*
 * Tracks two timed price offers, selected by type 1 and type 2, and the player's double-mode
 * unlock and open levels. UpdateManytimesState sets each offer's flag, price ratio, prices and
 * display dates from a server record while the current time lies inside that offer's window; Reset
 * clears the flags and dates. The other three methods decode server pairs whose first element says
 * which mode the second element belongs to. They write the results into the shared gameInfo user
 * state or, for other desks, into the game scene.
 */
using System;
using MileZa.Net;
using net;
using UnityEngine;

public class DoubleDataMgr : Singleton<DoubleDataMgr>
{
    private bool m_bExplodeRateDiscount;

    private bool m_bDoubleCoinDiscount;

    private int explodeRateOriginalPrice;

    private int explodeRateDiscountPrice;

    private int doubleCoinDiscountPrice;

    private int doubleCoinOriginalPrice;

    private string explodeRateStartTime;

    private string explodeRateEndTime;

    private string doubleCoinStartTime;

    private string doubleCoinEndTime;

    /// <summary>
    /// Price ratio of the type 1 offer; it holds 1.0 when no offer applies.
    /// </summary>
    private double explodeRateDiscount = 1.0;

    private double doubleCoinDiscount = 1.0;

    public bool HasExplodeRateDiscount
    {
        get
        {
            return this.m_bExplodeRateDiscount;
        }
        set
        {
            this.m_bExplodeRateDiscount = value;
        }
    }

    public bool HasDoubleCoinDiscount
    {
        get
        {
            return this.m_bDoubleCoinDiscount;
        }
        set
        {
            this.m_bDoubleCoinDiscount = value;
        }
    }

    public int ExplodeRateOriginalPrice
    {
        get
        {
            return this.explodeRateOriginalPrice;
        }
        set
        {
            this.explodeRateOriginalPrice = value;
        }
    }

    public int ExplodeRateDiscountPrice
    {
        get
        {
            return this.explodeRateDiscountPrice;
        }
        set
        {
            this.explodeRateDiscountPrice = value;
        }
    }

    public int DoubleCoinDiscountPrice
    {
        get
        {
            return this.doubleCoinDiscountPrice;
        }
        set
        {
            this.doubleCoinDiscountPrice = value;
        }
    }

    public int DoubleCoinOriginalPrice
    {
        get
        {
            return this.doubleCoinOriginalPrice;
        }
        set
        {
            this.doubleCoinOriginalPrice = value;
        }
    }

    public double DoubleCoinDiscount1
    {
        get
        {
            return this.doubleCoinDiscount;
        }
        set
        {
            this.doubleCoinDiscount = value;
        }
    }

    public double ExplodeRateDiscount
    {
        get
        {
            return this.explodeRateDiscount;
        }
        set
        {
            this.explodeRateDiscount = value;
        }
    }

    public string StartTime
    {
        get
        {
            return this.explodeRateStartTime;
        }
        set
        {
            this.explodeRateStartTime = value;
        }
    }

    public string EndTime
    {
        get
        {
            return this.explodeRateEndTime;
        }
        set
        {
            this.explodeRateEndTime = value;
        }
    }

    public string DoubleCoinStartTime
    {
        get
        {
            return this.doubleCoinStartTime;
        }
        set
        {
            this.doubleCoinStartTime = value;
        }
    }

    public string DoubleCoinEndTime
    {
        get
        {
            return this.doubleCoinEndTime;
        }
        set
        {
            this.doubleCoinEndTime = value;
        }
    }

    /// <summary>
    /// Window bounds dStart and dEnd are compared against milliseconds since 1970 UTC, with the
    /// start inclusive and the end exclusive. Outside the window only the flag and the ratio return
    /// to defaults; dates and prices keep their last values.
    /// </summary>
    public void UpdateManytimesState(CWeaponModeUp cw)
    {
        long currentUnixTime = this.GetCurrentUnixTime();
        if (cw.type == 1)
        {
            if (currentUnixTime >= cw.dStart && currentUnixTime < cw.dEnd)
            {
                this.StartTime = this.StampToDateTime(cw.dStart);
                this.EndTime = this.StampToDateTimeWithoutYear(cw.dEnd);
                this.HasExplodeRateDiscount = true;
                if (cw.coins != 0)
                {
                    // The ratio is the discounted price over the original, rounded to two places:
                    // dCoins 45 over coins 60 gives 0.75. A nonzero diamond price below overrides
                    // this ratio, and only the diamond branch stores prices.
                    this.ExplodeRateDiscount = Math.Round((double)((float)cw.dCoins * 1f / (float)cw.coins), 2);
                }
                if (cw.diamond != 0)
                {
                    this.ExplodeRateDiscount = Math.Round((double)((float)cw.dDiamond * 1f / (float)cw.diamond), 2);
                    this.explodeRateDiscountPrice = cw.dDiamond;
                    this.explodeRateOriginalPrice = cw.diamond;
                }
                return;
            }
            this.HasExplodeRateDiscount = false;
            this.ExplodeRateDiscount = 1.0;
        }
        // Same handling as type 1, but it writes the second offer's fields.
        if (cw.type == 2)
        {
            if (currentUnixTime >= cw.dStart && currentUnixTime < cw.dEnd)
            {
                this.DoubleCoinStartTime = this.StampToDateTime(cw.dStart);
                this.DoubleCoinEndTime = this.StampToDateTimeWithoutYear(cw.dEnd);
                this.HasDoubleCoinDiscount = true;
                if (cw.coins != 0)
                {
                    this.DoubleCoinDiscount1 = Math.Round((double)((float)cw.dCoins * 1f / (float)cw.coins), 2);
                }
                if (cw.diamond != 0)
                {
                    this.DoubleCoinDiscount1 = Math.Round((double)((float)cw.dDiamond * 1f / (float)cw.diamond), 2);
                    this.DoubleCoinDiscountPrice = cw.dDiamond;
                    this.DoubleCoinOriginalPrice = cw.diamond;
                }
                return;
            }
            this.HasDoubleCoinDiscount = false;
            this.DoubleCoinDiscount1 = 1.0;
        }
    }

    /// <summary>
    /// Milliseconds, not seconds, since 1970 UTC, matching the unit of the window bounds.
    /// </summary>
    public long GetCurrentUnixTime()
    {
        DateTime d = new DateTime(1970, 1, 1);
        return (long)(DateTime.UtcNow - d).TotalMilliseconds;
    }

    /// <summary>
    /// The epoch DateTime has unspecified kind, which ToLocalTime treats as UTC, so the millisecond
    /// timestamp is shown as a local year/month/day string.
    /// </summary>
    private string StampToDateTime(double timeStamp)
    {
        DateTime minValue = DateTime.MinValue;
        minValue = new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(timeStamp).ToLocalTime();
        return minValue.ToString("yyyy/MM/dd");
    }

    /// <summary>
    /// Same conversion as StampToDateTime, formatted as month/day only.
    /// </summary>
    private string StampToDateTimeWithoutYear(double timeStamp)
    {
        DateTime minValue = DateTime.MinValue;
        minValue = new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(timeStamp).ToLocalTime();
        return minValue.ToString("MM/dd");
    }

    /// <summary>
    /// Only flags and date strings are cleared; ratios and prices remain until the next
    /// UpdateManytimesState.
    /// </summary>
    public void Reset()
    {
        this.HasDoubleCoinDiscount = false;
        this.HasExplodeRateDiscount = false;
        this.DoubleCoinStartTime = string.Empty;
        this.DoubleCoinEndTime = string.Empty;
        this.StartTime = string.Empty;
        this.EndTime = string.Empty;
    }

    /// <summary>
    /// Each array is a pair [mode, max level]. Mode 1 in first means first carries the Double
    /// maximum and second the coin maximum; otherwise the roles swap. A mode counts as unlocked
    /// only when its maximum exceeds 1: first {1,3} and second {2,1} unlock Double but not coin.
    /// </summary>
    public void GetDoubleWeaponModel(int[] first, int[] second)
    {
        if (first[0] == 1)
        {
            gameInfo.getInstance().UserSelf.IsUnlockDoubleMax = first[1];
            gameInfo.getInstance().UserSelf.IsUnlockDoubleCoinMax = second[1];
        }
        else
        {
            gameInfo.getInstance().UserSelf.IsUnlockDoubleCoinMax = first[1];
            gameInfo.getInstance().UserSelf.IsUnlockDoubleMax = second[1];
        }
        gameInfo.getInstance().UserSelf.IsUnlockDouble = ((gameInfo.getInstance().UserSelf.IsUnlockDoubleMax <= 1) ? 0 : 1);
        gameInfo.getInstance().UserSelf.IsUnlockDoubleCoin = ((gameInfo.getInstance().UserSelf.IsUnlockDoubleCoinMax <= 1) ? 0 : 1);
        // In a running game an open flag stays 1 only when its mode is unlocked and it was already
        // open; nothing here turns a mode on.
        if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame)
        {
            gameInfo.getInstance().UserGameInfo.IsOpenDouble = ((gameInfo.getInstance().UserSelf.IsUnlockDouble == 0) ? 0 : ((gameInfo.getInstance().UserGameInfo.IsOpenDouble == 0) ? 0 : 1));
            gameInfo.getInstance().UserGameInfo.IsOpenDoubleCoin = ((gameInfo.getInstance().UserSelf.IsUnlockDoubleCoin == 0) ? 0 : ((gameInfo.getInstance().UserGameInfo.IsOpenDoubleCoin == 0) ? 0 : 1));
        }
    }

    /// <summary>
    /// Uses the same pair layout as GetDoubleWeaponModel and reads the unlock maxima that method
    /// stores. The server value is stored minus one, so a received 1 gives an open level of 0.
    /// </summary>
    public void UseDouble(int[] firstuse, int[] senconduse)
    {
        if (firstuse[0] == 1)
        {
            if (gameInfo.getInstance().UserSelf.IsUnlockDoubleMax > 1)
            {
                gameInfo.getInstance().UserGameInfo.IsOpenDouble = firstuse[1] - 1;
            }
            else
            {
                // When the maximum is 1 or less, the unlock flag is cleared instead of an open
                // level being set.
                gameInfo.getInstance().UserSelf.IsUnlockDouble = 0;
            }

            if (gameInfo.getInstance().UserSelf.IsUnlockDoubleCoinMax > 1)
            {
                gameInfo.getInstance().UserGameInfo.IsOpenDoubleCoin = senconduse[1] - 1;
            }
            else
            {
                // A coin maximum of 1 or less forces the coin open level to 0.
                gameInfo.getInstance().UserGameInfo.IsOpenDoubleCoin = 0;
            }
        }
        else
        {
            if (gameInfo.getInstance().UserSelf.IsUnlockDoubleMax > 1)
            {
                gameInfo.getInstance().UserGameInfo.IsOpenDouble = senconduse[1] - 1;
            }
            else
            {
                gameInfo.getInstance().UserSelf.IsUnlockDouble = 0;
            }

            if (gameInfo.getInstance().UserSelf.IsUnlockDoubleCoinMax > 1)
            {
                gameInfo.getInstance().UserGameInfo.IsOpenDoubleCoin = firstuse[1] - 1;
            }
            else
            {
                gameInfo.getInstance().UserGameInfo.IsOpenDoubleCoin = 0;
            }
        }
    }

    /// <summary>
    /// Decodes the same pairs for the player at deskIndex and passes the levels, minus one, to the
    /// scene without touching the local user's state.
    /// </summary>
    public void OtherUseDouble(int deskIndex, int[] firstuse, int[] seconduse)
    {
        int doublemax = 0;
        int doublecoin = 0;
        if (firstuse[0] == 1)
        {
            doublemax = firstuse[1] - 1;
            doublecoin = seconduse[1] - 1;
        }
        else
        {
            doublecoin = firstuse[1] - 1;
            doublemax = seconduse[1] - 1;
        }
        gameInfo.getInstance().GameScene.refreshDoubleInfo(deskIndex, doublemax);
        gameInfo.getInstance().GameScene.refreshDoubleCoinInfo(deskIndex, doublecoin);
    }
}
