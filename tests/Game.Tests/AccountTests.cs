extern alias server;
using System;
using System.IO;
using System.Text.RegularExpressions;
using MileZa.Net;
using UnityEngine;
using Xunit;
using static TestSupport;

// The account jobs from the start through the server stand-in: registering a phone account with the
// SMS code the server prints (as its SMS gateway would send it), binding a phone to an SDK account,
// the real-name gate in front of the shop, the VIP progress, mail, the bank and the nickname.
public class AccountTests : IDisposable
{
    private const string C = "UI Root/Camera/", R = C + "Panel_Register/MobilePhoneRegistered/";
    private readonly server::GameServer.Server srv;
    private readonly TextWriter console = Console.Out;
    private readonly StringWriter sms = new StringWriter();

    public AccountTests()
    {
        srv = StartServer();
        Console.SetOut(TextWriter.Synchronized(sms));
        NewMain();
        Until(() => PlayerLoop.FindActive(C + "LoginUI") != null, "the login screen");
    }

    public void Dispose()
    {
        Console.SetOut(console);
        StopServer(srv);
    }

    // the tip with that text, closed by its OK
    private static void UntilTip(string text)
    {
        TestSupport.UntilTip(text);
        Do("click " + C + "TipDialogUI/ok");
    }

    // the code the server sent to the phone (its console is the SMS gateway)
    private string Sms(string phone)
    {
        Match m = null;
        Until(() => (m = Regex.Match(sms.ToString(), "SMS to " + phone + ": (\\d+)")).Success, "the SMS to " + phone);
        return m.Groups[1].Value;
    }

    // The QQ button: the SDK's sign-in makes an account that no platform account is bound to.
    private static void LogInWithQQ()
    {
        Do("click " + C + "LoginUI/Button_QQ");
        UntilLobby();
    }

    // The register form in phone mode (an empty user name): phone, password and the SMS code.
    private void Register(string phone, string password, Func<string, string> code)
    {
        Until(() => PlayerLoop.FindActive(C + "Panel_Register") != null, "the register form");
        Do("type " + R + "Input_Phone " + phone);
        if (!sms.ToString().Contains("SMS to " + phone))
        {
            Do("click " + C + "Panel_Register/Sprite_GetSMSBt");
            UntilTip(Util.LoadStringCsvFromDict(5708));
        }
        Do("type " + R + "Input_Password " + password);
        Do("type " + R + "Input_SMS " + code(Sms(phone)));
        Do("click " + R + "Sprite_SumitBt");
    }

    [Fact]
    public void APhoneAccountRegistersWithItsSmsCodeAndLogsInByThePhone()
    {
        Do("click " + C + "LoginUI/Button_NORDETIA");
        Do("click " + C + "LoginUI/NORDETIALogin/Button_Register");
        // a short number sends no code and leaves the code button on; a sent code keeps it off
        UIButton getCode = PlayerLoop.FindActive(C + "Panel_Register/Sprite_GetSMSBt").GetComponent<UIButton>();
        Do("type " + R + "Input_Phone 1380");
        Do("click " + C + "Panel_Register/Sprite_GetSMSBt");
        UntilTip(Util.LoadStringCsvFromDict(2014));
        Assert.True(getCode.isEnabled);
        Do("type " + R + "Input_Phone 0000001");
        Do("click " + C + "Panel_Register/Sprite_GetSMSBt");
        UntilTip(Util.LoadStringCsvFromDict(5708));
        Assert.False(getCode.isEnabled);
        // a code the server did not send is refused
        Register("13800000001", "secret1", code => (code[0] == '1' ? "2" : "1") + code.Substring(1));
        UntilTip(Util.FindErrorContentFromErrorType(LOCAL_ERROR_CODE.EC_Register_SMS_TimeOut));
        Assert.Equal(gameConfig.GameState.OnLogin, gameInfo.getInstance().CurrentState);

        Do("click " + C + "Panel_Register/Sprite_CloseBt");
        Do("click " + C + "LoginUI/NORDETIALogin/Button_Register");
        Register("13800000001", "secret1", code => code);
        UntilLobby();
        int id = gameInfo.getInstance().UserId;
        Assert.Equal("13800000001", gameInfo.getInstance().UserSelf.PhoneNum);

        LogOut();
        LogInAs("13800000001", "secret1");
        Assert.Equal(id, gameInfo.getInstance().UserId);
        Assert.Equal("Player" + id, Text(C + "PersonalInfoUI/Label_Name"));
    }

    [Fact]
    public void APhoneBoundToAnSdkAccountLogsItIn()
    {
        LogInWithQQ();
        int id = gameInfo.getInstance().UserId;
        Do("click " + C + "MainMenuUI/Menu_Column/Button_Bind");
        // a platform account name that is taken is refused (c25)
        Do("type " + C + "Panel_BindNORDETIA/Input_Account player1");
        Do("type " + C + "Panel_BindNORDETIA/Input_Password secret2");
        Do("click " + C + "Panel_BindNORDETIA/Sprite_SumitBt");
        UntilTip(Util.FindErrorContentFromErrorType(LOCAL_ERROR_CODE.EC_registerUserInfo_1));

        // the register form from the bind panel binds a phone account (c29)
        Do("click " + C + "MainMenuUI/Menu_Column/Button_Bind");
        Do("click " + C + "Panel_BindNORDETIA/Sprite_RegisterBt");
        Register("13900000002", "secret2", code => code);
        UntilTip(Util.LoadStringCsvFromDict(1052));
        Assert.Equal("13900000002", gameInfo.getInstance().UserSelf.PhoneNum);

        LogInAs("13900000002", "secret2");
        Assert.Equal(id, gameInfo.getInstance().UserId);
        Assert.Equal(1, gameInfo.getInstance().UserIsBind);
        Assert.Null(PlayerLoop.FindActive(C + "MainMenuUI/Menu_Column/Button_Bind"));
    }

    // The shop's gate (c90 with 3) on an account not certified: the certification form, its phone's
    // code (c91) and the submit (c92); a code cut short is refused, the whole one certifies.
    private void Certify(string idNo)
    {
        LogInWithQQ();
        Do("click " + C + "MainMenuUI/Menu_Column/Button_Recharge");
        Until(() => PlayerLoop.FindActive(C + "CertificationPanel") != null, "the certification form");
        Do("type " + C + "CertificationPanel/Input_Identity " + idNo);
        Do("type " + C + "CertificationPanel/Input_UserName 张三");
        Do("type " + C + "CertificationPanel/Input_Mobile 13700000003");
        Do("click " + C + "CertificationPanel/GetCodeBtn");
        string code = Sms("13700000003");
        Do("type " + C + "CertificationPanel/Input_MobileCode " + code.Substring(0, 5));
        Do("click " + C + "CertificationPanel/SubmitButton");
        UntilTip("验证码错误！");
        Do("type " + C + "CertificationPanel/Input_MobileCode " + code.Substring(5));
        Do("click " + C + "CertificationPanel/SubmitButton");
        UntilTip("认证成功！");
        Assert.Null(PlayerLoop.FindActive(C + "CertificationPanel"));
        Do("click " + C + "MainMenuUI/Menu_Column/Button_Recharge");
    }

    [Fact]
    public void TheRealNameGateCertifiesWithThePhonesCodeThenOpensTheShop()
    {
        Certify("110101199001011237");
        Until(() => PlayerLoop.FindActive(C + "Panel_Shop") != null, "the shop");
    }

    [Fact]
    public void ACertifiedMinorGetsTheAntiAddictionPanelAtTheGate()
    {
        Certify("110101" + DateTime.Today.AddYears(-10).ToString("yyyyMMdd") + "0014");
        Until(() => PlayerLoop.FindActive(C + "AntiAddictionPanel") != null, "the anti-addiction panel");
        Assert.Contains("5小时", Text(C + "AntiAddictionPanel/Label"));
        Assert.Null(PlayerLoop.FindActive(C + "Panel_Shop"));
    }

    [Fact]
    public void TheVipPanelShowsTheProgressToTheNextLevelsPrice()
    {
        LogInAs("player1");
        Do("click " + C + "MainMenuUI/VipBtn");
        int price = CSVLoadMgr.Instance.m_VipCsv.VipPrice(1);
        Assert.Equal("0/" + price, Text(C + "VipPanel/SliderLabel"));
        Assert.EndsWith(price.ToString(), Text(C + "VipPanel/VipMoneys"));
    }

    [Fact]
    public void AMailIsReadAndCollectedAndCollectAndDeleteTakesItAway()
    {
        const string M = C + "Panel_Mail/";
        LogInAs("player1");
        Until(() => PlayerLoop.FindActive(C + "MainMenuUI/Menu_Column/Button_Mail/Sprite_RedPoint") != null, "the unread mail's red point");
        Do("click " + C + "MainMenuUI/Menu_Column/Button_Mail");
        Until(() => Text(M + "Sprite_MailBg/Panel/Template1/Label_Title") == "Welcome", "the mail");
        Do("click " + M + "Sprite_MailBg/Panel/Template1");
        Assert.Equal("Welcome", Text(M + "Sprite_InfoBg2/Label_Title"));
        // the welcome mail holds 1000 coins, shown with their name and icon
        Assert.Contains("Coin 1000", Text(M + "Sprite_InfoBg2/MailContent/Label_Desc"));
        Assert.Equal("coin", PlayerLoop.FindActive(M + "obj_Affix/Panel/Template1/Sprite_Icon").GetComponent<UISprite>().spriteName);
        Do("click " + M + "Sprite_GetBt");
        UntilTip(Util.LoadStringCsvFromDict(5607));
        Until(() => Text(C + "PersonalInfoUI/Label_Coin") == "101000", "the attachment's coins in the header");
        Assert.Null(PlayerLoop.FindActive(M + "Sprite_GetBt"));
        Do("click " + M + "Sprite_CloseBt");
        Assert.Null(PlayerLoop.FindActive(C + "MainMenuUI/Menu_Column/Button_Mail/Sprite_RedPoint"));

        // another account's welcome mail, collected and deleted: it is gone when the mail is asked for again
        LogOut();
        LogInWithQQ();
        Do("click " + C + "MainMenuUI/Menu_Column/Button_Mail");
        Until(() => Text(M + "Sprite_MailBg/Panel/Template1/Label_Title") == "Welcome", "the mail");
        Do("click " + M + "Sprite_MailBg/Panel/Template1");
        Do("click " + M + "Sprite_GetDelBt");
        UntilTip(Util.LoadStringCsvFromDict(5607));
        Until(() => Text(C + "PersonalInfoUI/Label_Coin") == "11000", "the attachment's coins in the header");
        Do("click " + M + "Sprite_CloseBt");
        // the mail box asks the server again after ten seconds
        PlayerLoop.RunSeconds(10.5f);
        Do("click " + C + "MainMenuUI/Menu_Column/Button_Mail");
        Until(() => Text(M + "Sprite_InfoBg/Label_NoMailTips") == Util.LoadStringCsvFromDict(5603), "the empty mail box");
        Assert.Null(PlayerLoop.FindActive(M + "Sprite_MailBg/Panel"));
    }

    [Fact]
    public void ADepositMovesCoinsToTheBankWithinTheMinimumAndThePocket()
    {
        const string F = C + "FortuneCenterUI/MainContent/Sprite_ContentFortune/";
        LogInAs("player1");
        Do("click " + C + "MainMenuUI/Menu_Column/Button_bank");
        Until(() => Text(F + "Sprite_ShowBankNumber/Label_ShowBankNumber") == "0", "the bank");
        Assert.Equal("100000", Text(F + "Sprite_ShowCoinNumber/Label_ConvertNumber"));
        // the digits as they are typed: 5 is below the 50,000 minimum, 50000 goes in, 500000 is more than is left
        Do("type " + F + "Input_AccessCoinInput 5");
        Do("click " + F + "Button_Storage");
        UntilTip(Util.LoadStringCsvFromDict(2054));
        Do("type " + F + "Input_AccessCoinInput 0000");
        Do("click " + F + "Button_Storage");
        UntilTip(Util.LoadStringCsvFromDict(2057));
        Assert.Equal("50000", Text(F + "Sprite_ShowBankNumber/Label_ShowBankNumber"));
        Assert.Equal("50000", Text(F + "Sprite_ShowCoinNumber/Label_ConvertNumber"));
        Until(() => Text(C + "PersonalInfoUI/Label_Coin") == "50000", "the header's coins");
        Do("type " + F + "Input_AccessCoinInput 0");
        Do("click " + F + "Button_Storage");
        UntilTip(Util.LoadStringCsvFromDict(2055));
        Assert.Equal("50000", Text(F + "Sprite_ShowBankNumber/Label_ShowBankNumber"));
        // with a thousands separator the amount is no number: refused with a tip
        Do("type " + F + "Input_AccessCoinInput ,000");
        Do("click " + F + "Button_Storage");
        UntilTip(Util.LoadStringCsvFromDict(2054));
    }

    // friend1 has no bank password: the bank asks for one (5 characters are too few, the two fields must
    // match; typed in steps, as the fields take them), then a withdraw needs it
    [Fact]
    public void TheBankPasswordIsSetOnItsFormAndAWithdrawNeedsIt()
    {
        const string R = C + "FortuneCenterUI/Registerbank/", F = C + "FortuneCenterUI/MainContent/Sprite_ContentFortune/";
        LogInAs("friend1");
        Do("click " + C + "MainMenuUI/Menu_Column/Button_bank");
        Until(() => PlayerLoop.FindActive(R + "Btn_ConfirmPwd") != null, "the bank password form");
        Do("type " + R + "Input_BankPwd 12345");
        Do("type " + R + "Input_ConfirmPwd 12345");
        Do("click " + R + "Btn_ConfirmPwd");
        UntilTip(Str(2044));
        Do("type " + R + "Input_BankPwd 67");
        Do("type " + R + "Input_ConfirmPwd 6");
        Do("click " + R + "Btn_ConfirmPwd");
        UntilTip(Str(2042));
        Do("type " + R + "Input_ConfirmPwd 7");
        Do("click " + R + "Btn_ConfirmPwd");
        UntilTip(Str(2045));
        Until(() => Text(F + "Sprite_ShowBankNumber/Label_ShowBankNumber") == "50000", "the bank");
        Assert.Null(PlayerLoop.FindActive(R + "Btn_ConfirmPwd"));

        Do("type " + F + "Input_AccessCoinInput 1000");
        Do("type " + F + "Input_BankPassword 123456");
        Do("click " + F + "Button_Fetch");
        UntilTip(Util.FindErrorContentFromErrorType(LOCAL_ERROR_CODE.EC_drawCoin_3));
        Do("type " + F + "Input_BankPassword 7");
        Do("click " + F + "Button_Fetch");
        UntilTip(Str(2060));
        Assert.Equal("49000", Text(F + "Sprite_ShowBankNumber/Label_ShowBankNumber"));
        Until(() => Text(C + "PersonalInfoUI/Label_Coin") == "6000", "the header's coins");
    }

    [Fact]
    public void ANewNicknameIsKeptAndOneTooLongIsRefused()
    {
        const string U = C + "UserInfoModifyUI/Obj_Modify/";
        LogInAs("player1");
        // the field holds the nickname and takes what is typed after it: 13 characters are too many
        Do("click " + C + "PersonalInfoUI/Sprite_Head");
        Do("type " + U + "Sprite_NameBg abc");
        Do("click " + U + "Button_Save");
        UntilTip(Util.LoadStringCsvFromDict(2017));
        Do("click " + U + "Button_Close");

        Do("click " + C + "PersonalInfoUI/Sprite_Head");
        Do("type " + U + "Sprite_NameBg X");
        Do("click " + U + "Button_Save");
        Until(() => Text(C + "PersonalInfoUI/Label_Name") == "Player OneX", "the new nickname");

        LogOut();
        LogInAs("player1");
        Assert.Equal("Player OneX", Text(C + "PersonalInfoUI/Label_Name"));
    }
}
