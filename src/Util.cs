/*
 * Static helpers for the Unity client: most members are thin wrappers that forward an id or level
 * to the HawkResource singleton and return one field of the row it gives back. The rest are
 * self-contained: child lookup by transform path, string parsing and validation by regex, an MD5
 * hex digest, countdown formatting, gradient colouring of a number label by magnitude, and fixed
 * numeric-constant checks on battery and prop types. FindErrorContentFromErrorType chains the two
 * styles, turning a network error code into a string-table id and then into display text. No state
 * is kept between calls.
 */
using System.Collections.Generic;
using UnityEngine;
using MileZa.Net;

public partial class Util : MonoBehaviour
{
    /// <summary>
    /// 安全销毁GameObject
    /// </summary>
    public static void SafeDestroy(GameObject go)
    {
        // Unity's overloaded equality also treats an already destroyed object as null, so repeated
        // calls are harmless; Object.Destroy itself takes effect at the end of the current frame.
        if (go != null)
        {
            Object.Destroy(go);
        }
    }

    public static string LoadStringCsvFromDict(int id)
    {
        // Every text lookup in this class goes through here, so string-table ids used below are
        // resolved by HawkResource.
        return HawkResource.Instance.LoadStringCsvFromDict(id);
    }

    //找到错误类
    public static string FindErrorContentFromErrorType(MileZa.Net.LOCAL_ERROR_CODE error)
    {
		// cont stays empty unless a case assigns it, so any code that reaches default is returned
		// as an empty string.
		string cont = string.Empty;
		switch (error)
		{
			case LOCAL_ERROR_CODE.EC_UNKNOWN:
				cont = LoadStringCsvFromDict(1001);
				break;
			case LOCAL_ERROR_CODE.EC_Login_1:
				cont = LoadStringCsvFromDict(2005);
				break;
			case LOCAL_ERROR_CODE.EC_Login_2:
				cont = LoadStringCsvFromDict(2006);
				break;
			case LOCAL_ERROR_CODE.EC_ImageIndex_ERROR:
				cont = LoadStringCsvFromDict(2012);
				break;
			case LOCAL_ERROR_CODE.EC_NickName_ERROR:
				cont = LoadStringCsvFromDict(2013);
				break;
			case LOCAL_ERROR_CODE.EC_SEX_ERROR:
				break;
			case LOCAL_ERROR_CODE.EC_Phonenum_ERROR:
				cont = LoadStringCsvFromDict(2014);
				break;
            case LOCAL_ERROR_CODE.EC_NORDETIABind_Have:
                cont = LoadStringCsvFromDict(1054);
                break;
			case LOCAL_ERROR_CODE.EC_checkAndGetUserInfo_1:
				cont = LoadStringCsvFromDict(2007);
				break;
			case LOCAL_ERROR_CODE.EC_registerUserInfo_1:
				cont = LoadStringCsvFromDict(2003);
				break;
			// Shares string 2003 with EC_registerUserInfo_1, so both codes show identical text.
			case LOCAL_ERROR_CODE.EC_registerUserInfo_2:
				cont = LoadStringCsvFromDict(2003);
				break;
			case LOCAL_ERROR_CODE.EC_registerUserInfo_3:
				cont = LoadStringCsvFromDict(2004);
				break;
			case LOCAL_ERROR_CODE.EC_registerUserInfo_4:
				// Same string id as EC_Phonenum_ERROR above.
				cont = LoadStringCsvFromDict(2014);
				break;
			case LOCAL_ERROR_CODE.EC_queryCoin_1:
				cont = LoadStringCsvFromDict(1014);
				break;
			case LOCAL_ERROR_CODE.EC_drawCoin_1:
				cont = LoadStringCsvFromDict(2074);
				break;
			case LOCAL_ERROR_CODE.EC_drawCoin_2:
				cont = LoadStringCsvFromDict(2059);
				break;
			case LOCAL_ERROR_CODE.EC_drawCoin_3:
				cont = LoadStringCsvFromDict(2058);
				break;
			case LOCAL_ERROR_CODE.EC_depositCoin_1:
				cont = LoadStringCsvFromDict(2075);
				break;
			case LOCAL_ERROR_CODE.EC_depositCoin_2:
				cont = LoadStringCsvFromDict(2055);
				break;
			case LOCAL_ERROR_CODE.EC_NoUser:
				cont = LoadStringCsvFromDict(1020);
				break;
			case LOCAL_ERROR_CODE.EC_MachineUUID_IsNull:
				cont = LoadStringCsvFromDict(1021);
				break;
			case LOCAL_ERROR_CODE.EC_GetUserInfo_Faild:
				cont = LoadStringCsvFromDict(1022);
				break;
			case LOCAL_ERROR_CODE.EC_Param_Cont_ERROR:
				cont = LoadStringCsvFromDict(1023);
				break;
			case LOCAL_ERROR_CODE.EC_Zhuohao_ERROR:
				cont = LoadStringCsvFromDict(1024);
				break;
			case LOCAL_ERROR_CODE.EC_Zuoweihao_ERROR:
				cont = LoadStringCsvFromDict(1025);
				break;
			case LOCAL_ERROR_CODE.EC_Scenetype_ERROR:
				cont = LoadStringCsvFromDict(1026);
				break;
			case LOCAL_ERROR_CODE.EC_Weapontype_ERROR:
				cont = LoadStringCsvFromDict(1027);
				break;
			case LOCAL_ERROR_CODE.EC_Userlevel_NotEnough:
				cont = LoadStringCsvFromDict(1028);
				break;
			case LOCAL_ERROR_CODE.EC_Paovalue_ERROR:
				cont = LoadStringCsvFromDict(1029);
				break;
			case LOCAL_ERROR_CODE.EC_Paodan_NO:
				cont = LoadStringCsvFromDict(1030);
				break;
			case LOCAL_ERROR_CODE.EC_Commoditytype_ERROR:
				cont = LoadStringCsvFromDict(1031);
				break;
			case LOCAL_ERROR_CODE.EC_Weaponforce_Level_ERROR:
				cont = LoadStringCsvFromDict(1032);
				break;
			case LOCAL_ERROR_CODE.EC_UserNoWeapon_ERROR:
				cont = LoadStringCsvFromDict(1033);
				break;
			case LOCAL_ERROR_CODE.EC_Daojutype_ERROR:
				cont = LoadStringCsvFromDict(1034);
				break;
			case LOCAL_ERROR_CODE.EC_MachineUUID_NotSame:
				cont = LoadStringCsvFromDict(1035);
				break;
			case LOCAL_ERROR_CODE.EC_ZhuohaoZuoweihao_NotSame:
				cont = LoadStringCsvFromDict(1036);
				break;
			case LOCAL_ERROR_CODE.EC_Jinbi_NotEnough:
				cont = LoadStringCsvFromDict(1037);
				break;
			case LOCAL_ERROR_CODE.EC_Zuanshi_NotEnough:
				cont = LoadStringCsvFromDict(1038);
				break;
			case LOCAL_ERROR_CODE.EC_AwardData_ERROR:
				cont = LoadStringCsvFromDict(1039);
				break;
			case LOCAL_ERROR_CODE.EC_Libao_NO:
				cont = LoadStringCsvFromDict(5609);
				break;
			case LOCAL_ERROR_CODE.EC_Have_Weapon:
				cont = LoadStringCsvFromDict(1041);
				break;
			case LOCAL_ERROR_CODE.EC_MachineUUID_SAME:
				cont = LoadStringCsvFromDict(1042);
				break;
			case LOCAL_ERROR_CODE.EC_Paymoney_NOPay:
				cont = LoadStringCsvFromDict(1043);
				break;
			case LOCAL_ERROR_CODE.EC_Paymoney_DataError:
				cont = LoadStringCsvFromDict(1044);
				break;
            case LOCAL_ERROR_CODE.EC_PC_JJHLOGIN_ERROR:
                cont = LoadStringCsvFromDict(1045);
                break;
            case LOCAL_ERROR_CODE.EC_PC_NORDETIA_CLOSEBANK:
                cont = LoadStringCsvFromDict(1055);
                break;
			case LOCAL_ERROR_CODE.EC_queryCharm_1:
				cont = LoadStringCsvFromDict(1047);
				break;
			case LOCAL_ERROR_CODE.EC_ExchangeCharm_TooManyTimes:
				cont = LoadStringCsvFromDict(1048);
				break;
			case LOCAL_ERROR_CODE.EC_ExchangeCharm_1:
				cont = LoadStringCsvFromDict(1049);
				break;
			case LOCAL_ERROR_CODE.EC_ExchangeCharm_2:
				cont = LoadStringCsvFromDict(1050);
				break;
			case LOCAL_ERROR_CODE.EC_ExchangeCharm_3:
				cont = LoadStringCsvFromDict(1051);
				break;
			case LOCAL_ERROR_CODE.EC_Pearl_NotEnough:
				cont = LoadStringCsvFromDict(1065);
				break;
            case LOCAL_ERROR_CODE.EC_Register_SMS_TimeOut:
                cont = LoadStringCsvFromDict(1056);
                break;
            case LOCAL_ERROR_CODE.EC_Register_Phone_Registered:
                cont = LoadStringCsvFromDict(1057);
                break;
            case LOCAL_ERROR_CODE.EC_Register_SMS_NumMax:
                cont = LoadStringCsvFromDict(1058);
                break;
            case LOCAL_ERROR_CODE.EC_Register_SMS_60S:
                cont = LoadStringCsvFromDict(1059);
                break;
            case LOCAL_ERROR_CODE.EC_Register_Fail_Try_Again:
                cont = LoadStringCsvFromDict(1061);
                break;
            case LOCAL_ERROR_CODE.EC_Register_Often:
                cont = LoadStringCsvFromDict(1062);
                break;
            case LOCAL_ERROR_CODE.EC_WiXin_Unauth:
                cont = LoadStringCsvFromDict(1063);
                break;
			case LOCAL_ERROR_CODE.EC_WIN_ENOUGH:
				cont = LoadStringCsvFromDict(1064);
				break;
            case LOCAL_ERROR_CODE.EC_NORDETIABind_NO:
                cont = LoadStringCsvFromDict(1066);
                break;
            case LOCAL_ERROR_CODE.EC_NO_JJHUSER:
                cont = LoadStringCsvFromDict(1067);
                break;
            case LOCAL_ERROR_CODE.EC_NO_TRANSFER1:
                cont = LoadStringCsvFromDict(1068);
                break;
            case LOCAL_ERROR_CODE.EC_NO_TRANSFER2:
                cont = LoadStringCsvFromDict(1069);
                break;
			case LOCAL_ERROR_CODE.EC_ExchangeCharm_4:
				cont = LoadStringCsvFromDict(1070);
				break;
			case LOCAL_ERROR_CODE.EC_LoginAwardLimit:
				cont = LoadStringCsvFromDict(1071); //已达今日最大领取次数，领取失败
				break;
			case LOCAL_ERROR_CODE.EC_OnlineAwardLimit:
				cont = LoadStringCsvFromDict(1072);  //在线时间不足
				break;
			case LOCAL_ERROR_CODE.EC_BIND_ONLINE:
				cont = LoadStringCsvFromDict(1073);  //绑定手机账号或微信账号
				break;
            case LOCAL_ERROR_CODE.EC_BigFish:
                cont = LoadStringCsvFromDict(6602);
                break;
            case LOCAL_ERROR_CODE.EC_Withdrawals:
                cont = LoadStringCsvFromDict(6603);
                break;
            case LOCAL_ERROR_CODE.EC_SEVEN_DAY_AWARD_NOT_EXISTS:
                cont = LoadStringCsvFromDict(6644);
                break;
            case LOCAL_ERROR_CODE.EC_SEVEN_DAY_AWARD_NOT_ENABLE:
                cont = LoadStringCsvFromDict(6645);
                break;
            case LOCAL_ERROR_CODE.EC_SEVEN_DAY_AWARD_CLAIMED:
                cont = LoadStringCsvFromDict(6646);
                break;
			case LOCAL_ERROR_CODE.EC_ENTER_ROOKIE_DESK_COUNT_NOT_ENOUGH:
				cont = LoadStringCsvFromDict(6653);
                break;
            case LOCAL_ERROR_CODE.EC_ENTER_ROOKIE_DESK_LEVEL_NOT_FIT:
				// Same string id as the count case just above, so both rookie-desk failures
				// display one message.
				cont = LoadStringCsvFromDict(6653);
                break;
            case LOCAL_ERROR_CODE.EC_SELF_FRIEND_NUM_ALREADY_MAX:
                cont = LoadStringCsvFromDict(6657);
                break;
            case LOCAL_ERROR_CODE.EC_TARGET_FRIEND_NUM_ALREADY_MAX:
                cont = LoadStringCsvFromDict(6658);
                break;
            case LOCAL_ERROR_CODE.EC_ALREADY_FRIEND:
                cont = LoadStringCsvFromDict(6659);
                break;
            case LOCAL_ERROR_CODE.EC_NOT_FOUND_FRIEND:
                cont = LoadStringCsvFromDict(6660);
                break;
            case LOCAL_ERROR_CODE.EC_NOT_YOUR_FRIEND_CANNOT_SEND_GIFT:
                cont = LoadStringCsvFromDict(6664);
                break;
            case LOCAL_ERROR_CODE.EC_CAN_NOT_REQUEST_SELF_FOR_FRIEND:
                cont = LoadStringCsvFromDict(6665);
                break;
			default:
				break;
		}
        // Callers get an empty string, never null from this method itself, for codes that have no
        // mapping.
        return cont;
    }

    //找到等级
    public static int FindTypeFormLevel(int level)
    {
        // Reads one column of the upgrade-award row for the given level; the next method reads a
        // different column of that same row.
        return HawkResource.Instance.LoadUpgradeAwardsCsvFromDict(level).type;
    }

    public static int GetReAwardNumberFromLevel(int level)
    {
        return HawkResource.Instance.LoadUpgradeAwardsCsvFromDict(level).ReAwardsNumber;
    }

    //根据id找到当前的说明
    public static InstructCsvStruct FindInstructFormId(int id)
    {
        return HawkResource.Instance.LoadInstructCsvStructCsvFromDict(id);
    }

    //根据类型找到说明
    public static List<int> FindInstructFormType(InstructTypeE type)
    {
        return HawkResource.Instance.LoadInstructIdsByType(type);
    }


    /// <summary>
    /// 找到go子物体指定脚本
    /// </summary>
    public static T Get<T>(GameObject go, string subnode) where T : Component
    {
        // Returns null both when go is null and when no child exists at subnode; Transform.Find
        // accepts slash-separated paths such as "a/b", and GetComponent yields null if the child
        // lacks T.
        if (go != null)
        {
            Transform sub = go.transform.Find(subnode);
            if (sub != null) return sub.GetComponent<T>();
        }
        return null;
    }

    /// <summary>
    /// Same lookup for any Component, starting from the transform of the object it is attached to.
    /// </summary>
    public static T Get<T>(Component go, string subnode) where T : Component
    {
        if (go != null)
        {
            Transform sub = go.transform.Find(subnode);
            if (sub != null) return sub.GetComponent<T>();
        }
        return null;
    }

    public static GameObject Child(GameObject go, string subnode)
    {
        // Precondition: go must be non-null, since go.transform is read without a check.
        return Child(go.transform, subnode);
    }

    public static GameObject Child(Transform go, string subnode)
    {
        // A null go throws here; a missing child returns null rather than throwing.
        Transform tran = go.Find(subnode);
        if (tran == null)
        {
            return null;
        }
        return tran.gameObject;
    }

    public static Vector3 StrToVector3(string position, char c)
    {
        // Needs at least three parts or indexing throws; extra parts are ignored. Example:
        // "1.234,2,3" with ',' gives (1.23, 2, 3).
        string[] str = position.Split(c);
        float x = Float(str[0]);
        float y = Float(str[1]);
        float z = Float(str[2]);
        return new Vector3(x, y, z);
    }

    public static float Float(object o)
    {
        // Convert.ToSingle parses strings with the current culture; Math.Round works on the value
        // widened to double, defaults to round-half-to-even, and keeps two decimals, e.g. 3.14159
        // becomes 3.14.
        return (float)System.Math.Round(System.Convert.ToSingle(o), 2);
    }

    public static string getNickName()
    {
        string nickName = string.Empty;
        string content = HawkResource.Instance.LoadTextFile("Res/Tables/2zi", ".txt");
        // Splits on each character of Environment.NewLine and drops empty entries, so blank lines
        // are never chosen.
        string[] contL = content.Split(System.Environment.NewLine.ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);

        int count = contL.Length;

        // Unity's integer Random.Range excludes its upper bound, giving an index in 0..count-1;
        // each file must contain at least one non-empty line or the indexing below throws.
        int random1 = Random.Range(0, count);

        string content1 = HawkResource.Instance.LoadTextFile("Res/Tables/3zi", ".txt");
        string[] contL1 = content1.Split(System.Environment.NewLine.ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);

        int count1 = contL1.Length;

        int random2 = Random.Range(0, count1);

        // The entry from the "3zi" list comes first, followed by the entry from "2zi".
        nickName = contL1[random2] + contL[random1];

        return nickName;

    }

    public static LotteryStruct GetRewardContByID(int id)
    {
        return HawkResource.Instance.GetRewardContByID(id);
    }

    public static string GetRewardContentByID(int id, int iOdds = 1)
    {
        return HawkResource.Instance.GetRewardContentById(id, iOdds);
    }

    public static void SetLabelColorByNumber(UILabel label, long number)
    {
        // Negative numbers leave the label completely unchanged, including its text.
        if (number < 0)
        {
            return;
        }
        if (!label.applyGradient)
        {
            label.applyGradient = true;
        }
        Color32 topColor = Color.white;
        Color32 bottomColor = Color.white;
        // Thresholds are exclusive upper bounds: 99,999 takes the first pair, 250,000 the second,
        // and 5,000,000 the third.
        if (number < 100000)//deep
        {
            topColor = Defines.UIColor.colDeepBack;
            bottomColor = Defines.UIColor.colLabelSetButtom6;
        }
        else if (number < 1000000)//blue
        {
            topColor = Defines.UIColor.colLabelSetTop7;
            bottomColor = Defines.UIColor.colLabelSetButtom7;
        }
        else if (number < 10000000)//purple
        {
            topColor = Defines.UIColor.colLabelSetTop8;
            bottomColor = Defines.UIColor.colLabelSetButtom8;
        }
        else
        {
            // Values of 10,000,000 and above reuse the same colour pair as the previous band.
            topColor = Defines.UIColor.colLabelSetTop8;
            bottomColor = Defines.UIColor.colLabelSetButtom8;
        }
        // The base colour is set to white before the gradient ends are applied; only numbers of 0
        // or more ever reach this point.
        label.color = Color.white;
        label.gradientTop = topColor;
        label.gradientBottom = bottomColor;
        // Plain decimal text, with no digit grouping or unit suffix.
        label.text = number.ToString();
    }

    public static WeaponInfoStruct GetWeaponInfoById(int id)
    {
        return HawkResource.Instance.GetWeaponInfo(id);
    }

    public static string GetWeaponDescById(int id)
    {
        return HawkResource.Instance.GetWeaponDesc(id);
    }

    public static int GetWeaponPriceById(int id)
    {
        return HawkResource.Instance.GetWeaponPrice(id);
    }

    public static bool IsSpecialBattery(int batteryType)
    {
        // Only 23 and 24 count as special; ChangeSpecialBatteryIndex below maps these same two
        // values.
        if (batteryType == 24 || batteryType == 23)
        {
            return true;
        }
        return false;
    }

    public static int ChangeSpecialBatteryIndex(int batteryType)
    {
        // 24 maps to 8 and 23 maps to 7; every other type, special or not, returns 0.
        if (batteryType == 24)
        {
            return 8;
        }
        if (batteryType == 23)
        {
            return 7;
        }
        return 0;
    }

    public static bool IsCanShowItem(int id, string showPos)
    {
        // m_showPosition is a comma-separated list, and each token must equal showPos exactly;
        // tokens are not trimmed, so " b" in "a, b" does not match "b".
        string[] strs = HawkResource.Instance.GetItemByID(id).m_showPosition.Split(',');
        for (int i = 0; i < strs.Length; i++)
        {
            if (strs[i] == showPos)
            {
                return true;
            }
        }
        return false;
    }

    public static bool IsFish_lianxian(int propType)
    {
        // Property type 17 is the only value accepted here.
        if (propType == 17)
        {
            return true;
        }
        return false;
    }

    public static bool IsFish_tonglei(int propType)
    {
        // Property type 16 is the only value accepted here.
        if (propType == 16)
        {
            return true;
        }
        return false;
    }

    public static bool IsBombProp(int propType)
    {
        // Types 41 through 45 inclusive are accepted, and no others.
        if (propType == 41 || propType == 42
            || propType == 43 || propType == 44
            || propType == 45)
        {
            return true;
        }
        return false;
    }


    public static int GetSuperWeaponItemIDByID(int id)
    {
        return HawkResource.Instance.GetItemIDById(id);
    }

    public static string GetSuperNameByID(int id)
    {
        // Two-step lookup from id to item id to item row; each GetSuper* method below repeats the
        // same item-id lookup before reading its own field.
        int itemID = GetSuperWeaponItemIDByID(id);
        return HawkResource.Instance.GetItemByID(itemID).m_strNameUI;
    }

    public static string GetSuperDescByID(int id)
    {
        int itemID = GetSuperWeaponItemIDByID(id);
        return HawkResource.Instance.GetItemByID(itemID).m_strDesc;
    }

    public static string GetSuperIconNameByID(int id)
    {
        int itemID = GetSuperWeaponItemIDByID(id);
        return HawkResource.Instance.GetItemByID(itemID).m_strBigIcon;
    }

    public static float GetSuperSellPriceByID(int id)
    {
        int itemID = GetSuperWeaponItemIDByID(id);
        return HawkResource.Instance.GetItemByID(itemID).m_fSell;
    }

    public static string GetSuperChineseNameByID(int id)
    {
        int itemID = GetSuperWeaponItemIDByID(id);
        return HawkResource.Instance.GetItemByID(itemID).m_strItemName;
    }

    public static string GetCommonExpressionsByID(int id)
    {
        // Two-level lookup: the expression id gives a string-table id, which is then resolved to
        // text.
        return LoadStringCsvFromDict(HawkResource.Instance.GetCommonExpressionsIDByid(id));
    }

    public static int GetWeaponFocusReward(int level)
    {
        // Reward and cost come from the same weapon-focus row for a level; each call performs its
        // own lookup.
        return HawkResource.Instance.LoadWeaponFocus(level).reward;
    }

    public static int GetWeaponFocusCost(int Level)
    {
        return HawkResource.Instance.LoadWeaponFocus(Level).cost;
    }

    /// <summary>
    /// 手机号验证
    /// </summary>
    /// <param name="phoneStr"></param>
    /// <returns></returns>
    public static bool IsTelephone(string phoneStr)
    {
        // Only the start is anchored: one or more 1s, one or more digits from 3 to 9, then nine
        // digits. "13912345678" matches, and so does any string beginning with such a run,
        // whatever follows it.
        return System.Text.RegularExpressions.Regex.IsMatch(phoneStr, @"^[1]+[3-9]+\d{9}");
    }

    /// <summary>
    /// 身份证验证
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public static bool IsIdentityCardNum(string num)
    {
        // Anchored at both ends: exactly 17 digits, split into groups of 6, 4, 2, 2 and 3,
        // followed by a digit or X/x; only this shape is matched.
        return System.Text.RegularExpressions.Regex.IsMatch(num, @"^(\d{6})(\d{4})(\d{2})(\d{2})(\d{3})([0-9]|X|x)$");
    }

    /// <summary>
    /// 判断是否有中文
    /// </summary>
    /// <param name="word"></param>
    /// <returns></returns>
    public static bool IsChinese(string word)
    {
        // True when any character anywhere in the string falls in U+4E00..U+9FA5; the pattern is
        // not anchored.
        return System.Text.RegularExpressions.Regex.IsMatch(word, @"[\u4e00-\u9fa5]");
    }
    //md5加密
    public static string Md5Str(string source)
    {
        System.Security.Cryptography.MD5CryptoServiceProvider CalClass = new System.Security.Cryptography.MD5CryptoServiceProvider();
        // Hashes the UTF-8 bytes of source, so the same text always yields the same digest.
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(source);
        byte[] hash = CalClass.ComputeHash(bytes);
        CalClass.Clear();
        string result = string.Empty;
        for (int i = 0; i < hash.Length; i++)
        {
            // Each byte becomes lowercase hex padded to two characters, e.g. 0x0A becomes "0a"; 16
            // bytes give 32 characters.
            result += System.Convert.ToString(hash[i], 16).PadLeft(2, '0');
        }

        result = result.PadLeft(32, '0');

        return result;
    }

    public static string GetCountDownFormat(int time)
    {
        // time is in seconds. Example: 3725 gives hour 1, leaving 125, then min 2 and sec 5,
        // formatted as "01:02:05"; 125 alone gives "02:05".
        int hour = time / 3600;
        time -= hour * 3600;
        int min = time / 60;
        int sec = time - min * 60;

        // Hours appear only when at least one full hour remains, so the output switches between
        // two- and three-part forms.
        if (hour > 0)
        {
            return string.Format("{0:00}:{1:00}:{2:00}", hour, min, sec);
        }
        else
        {
            return string.Format("{0:00}:{1:00}", min, sec);
        }
    }

    /// <summary>
    /// 账号    4-16字符
    /// </summary>
    public static bool IsValidAccount(string account)
    {
        // Only length is checked, inclusive 4 to 16; a null account throws.
        if (account.Length < 4 || account.Length > 16)
            return false;
        else
            return true;
    }

    /// <summary>
    /// 密码     6~20字符
    /// </summary>
    public static bool IsValidPwd(string pwd)
    {
        // Only length is checked, inclusive 6 to 20; a null pwd throws.
        if (pwd.Length < 6 || pwd.Length > 20)
            return false;
        else
            return true;
    }

    public static bool IsLuaMode()
    {
        // Lua mode depends solely on whether AppConfig.appConfig has been set.
        if (AppConfig.appConfig != null)
        {
            return true;
        }
        return false;
    }

    public static bool HasHandler( string method )
    {
        // Calls the Lua-side function and casts the first returned value to bool; a non-bool first
        // value throws InvalidCastException.
        return (bool)LuaFramework.Util.CallMethod("NetMesageHandler", "HasHanlder", new object[] { method })[0];
    }

}
