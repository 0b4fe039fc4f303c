using System;
using CalbeRia;
using Xunit;
using Cs = CalbeRia.ClbSysCs.Api;
using CsDef = CalbeRia.ClbSysCs.Def;
using Vb = ClbSysVB.Api;
using VbDef = ClbSysVB.Def;

public class ClbSysTests
{
    [Fact]
    public void BootAndWakeSourcesReadBackThroughTheOtherTwin()
    {
        Assert.True(Cs.CLBSetBootableButtons(CsDef.CLB_BUTTON_LEFTTRIGGER | CsDef.CLB_BUTTON_ARRIVAL));
        int buttons = 0;
        Assert.True(Vb.CLBGetBootableButtons(ref buttons));
        Assert.Equal(VbDef.CLB_BUTTON_LEFTTRIGGER | VbDef.CLB_BUTTON_ARRIVAL, buttons);

        Assert.True(Vb.CLBSetWakeOnModules(VbDef.CLB_WAKEON_MCR | VbDef.CLB_WAKEON_BLUETOOTH));
        uint modules = 0;
        Assert.True(Cs.CLBGetWakeOnModules(ref modules));
        Assert.Equal(CsDef.CLB_WAKEON_MCR | CsDef.CLB_WAKEON_BLUETOOTH, modules);
    }

    [Fact]
    public void OffMaskTimesKeepTheirRanges()
    {
        Assert.True(Vb.CLBSetOffMaskTime(12, VbDef.INFINIT));
        uint key = 0, card = 0;
        Assert.True(Cs.CLBGetOffMaskTime(ref key, ref card));
        Assert.Equal(12u, key);
        Assert.Equal(uint.MaxValue, card);

        Assert.False(Vb.CLBSetOffMaskTime(4, 0));
        Assert.False(Cs.CLBSetOffMaskTime(5, 181));
        int k = 0, c = 0;
        Assert.True(Vb.CLBGetOffMaskTime(ref k, ref c));
        Assert.Equal(12, k);
        Assert.Equal(-1, c);
    }

    [Fact]
    public void PowerControl()
    {
        Assert.True(Cs.CLBDisablePowerOff());
        Assert.False(Vb.CLBGetPowerOff());
        Assert.True(Vb.CLBEnablePowerOff());
        Assert.True(Cs.CLBGetPowerOff());

        Assert.True(Vb.CLBAPODisable());
        Assert.False(Cs.CLBAPOGet());
        Assert.True(Cs.CLBAPOEnable());
        Assert.True(Vb.CLBAPOGet());

        Cs.CLBPowerOff();
        Vb.CLBSoftReset();
    }

    [Fact]
    public void IndicatorLed()
    {
        Assert.True(Vb.CLBSetIndicator(VbDef.CLB_LED_RED, 10, 1, 1));
        Assert.Equal(CsDef.CLB_LED_RED, Cs.CLBGetIndicator());
        Assert.False(Cs.CLBSetIndicator(CsDef.CLB_LED_GREEN, 91, 1, 1));
        Assert.False(Vb.CLBSetIndicator(VbDef.CLB_LED_GREEN, -1, 11, 0));
        Assert.Equal(VbDef.CLB_LED_RED, Vb.CLBGetIndicator());

        Assert.False(Vb.CLBUpdateLED(VbDef.CLB_LED_ORANGE));
        Assert.True(Cs.CLBPrepareLED(CsDef.CLB_LED_ORANGE, uint.MaxValue, 0, uint.MaxValue));
        Assert.Equal(VbDef.CLB_LED_RED, Vb.CLBGetIndicator());
        Assert.True(Vb.CLBUpdateLED(VbDef.CLB_LED_ORANGE));
        Assert.Equal(CsDef.CLB_LED_ORANGE, Cs.CLBGetIndicator());
    }

    [Fact]
    public void ChargerCheckReportsComplete()
    {
        Assert.Equal(0, Cs.CLBCheckCharger(1));
        Assert.Equal(0, Vb.CLBCheckCharger(1));
    }

    [Fact]
    public void CardSlotLockPerSocket()
    {
        Assert.True(Cs.CLBCardDetectDisable(CsDef.TYPE_CF));
        Assert.False(Vb.CLBCardDetectGet(VbDef.TYPE_CF));
        Assert.True(Vb.CLBCardDetectGet(VbDef.TYPE_PCMCIA));
        Assert.True(Vb.CLBCardDetectEnable(VbDef.TYPE_CF));
        Assert.True(Cs.CLBCardDetectGet(CsDef.TYPE_CF));
        Assert.False(Vb.CLBCardDetectDisable(2));
    }

    [Fact]
    public void KeyboardModes()
    {
        Assert.True(Vb.CLBSetFnButtons(true));
        Assert.True(Cs.CLBGetFnButtons());
        Assert.True(Cs.CLBSetFnButtons(false));
        Assert.False(Vb.CLBGetFnButtons());

        Assert.True(Cs.CLBSetInputChangeButtons(CsDef.CLB_BUTTON_LOCK_KANA));
        Assert.Equal(VbDef.CLB_BUTTON_LOCK_KANA, Vb.CLBGetInputChangeButtons());
        Assert.False(Vb.CLBSetInputChangeButtons(6));
        Assert.Equal(CsDef.CLB_BUTTON_LOCK_KANA, Cs.CLBGetInputChangeButtons());

        Assert.True(Vb.CLBSetKeyLock(true));
        Assert.True(Cs.CLBGetKeyLock());
        Assert.True(Cs.CLBSetKeyLock(false));
        Assert.False(Vb.CLBGetKeyLock());
    }

    [Fact]
    public void CpuModeTakesLowOrHigh()
    {
        Assert.True(Vb.CLBSetCPUMode(VbDef.CLB_CPUMODE_HIGH));
        uint mode = 0;
        Assert.True(Cs.CLBGetCPUMode(ref mode));
        Assert.Equal(CsDef.CLB_CPUMODE_HIGH, mode);
        Assert.False(Cs.CLBSetCPUMode(0x300));
        Assert.True(Cs.CLBSetCPUMode(CsDef.CLB_CPUMODE_LOW));
        int vbMode = 0;
        Assert.True(Vb.CLBGetCPUMode(ref vbMode));
        Assert.Equal(VbDef.CLB_CPUMODE_LOW, vbMode);
    }

    [Fact]
    public void Rotation()
    {
        Assert.True(Cs.CLBSet180Rotate(true));
        Assert.True(Vb.CLBGet180Rotate());
        Assert.True(Vb.CLBSet180Rotate(false));
        Assert.False(Cs.CLBGet180Rotate());
    }

    [Fact]
    public void DeviceAndUserId()
    {
        var cs = new char[4];
        Assert.True(Cs.CLBGetDeviceIDCode(cs));
        Assert.Equal("5", new string(cs).TrimEnd('\0'));
        var vb = new char[4];
        Assert.True(Vb.CLBGetDeviceIDCode(vb));
        Assert.Equal("5", new string(vb).TrimEnd('\0'));

        ushort user = 0;
        Assert.True(Cs.CLBGetUserIDCode(ref user));
        Assert.NotEqual(0, user);
        short vbUser = 0;
        Assert.True(Vb.CLBGetUserIDCode(ref vbUser));
        Assert.Equal(user, (ushort)vbUser);
    }

    [Fact]
    public void UserDefinedKeys()
    {
        int id = VbDef.CLB_KEY_ID_1;
        Assert.True(Vb.CLBSetUserDefineKey(id, new[] { id, 0, (int)VbDef.VK_A, 0, 0, 0, 0 }));
        var got = new uint[7];
        Assert.True(Cs.CLBGetUserDefineKey(CsDef.CLB_KEY_ID_1, got));
        Assert.Equal(new uint[] { 6, 0, CsDef.VK_A, 0, 0, 0, 0 }, got);

        Assert.False(Cs.CLBSetUserDefineKey(CsDef.CLB_KEY_ID_2, new uint[] { 6, 0, CsDef.VK_B, 0, 0, 0, 0 }));
        Assert.False(Vb.CLBSetUserDefineKey(19, new[] { 19, 0, 0, 0, 0, 0, 0 }));

        Assert.True(Cs.CLBDeleteUserDefineKey(CsDef.CLB_KEY_ID_1));
        Assert.False(Vb.CLBGetUserDefineKey(id, new int[7]));

        var def = new int[7];
        Assert.True(Vb.CLBGetDefaultKey(VbDef.CLB_KEY_ID_7, def));
        Assert.Equal(new[] { 4, 0, (int)VbDef.VK_7, 0, 0, 0, 0 }, def);
        var zeros = new uint[7];
        Assert.True(Cs.CLBGetDefaultKey(CsDef.CLB_KEY_ID_000, zeros));
        Assert.Equal(new uint[] { 11, 0, CsDef.VK_0, CsDef.VK_0, CsDef.VK_0, 0, 0 }, zeros);

        Assert.True(Cs.CLBSetUserDefineKeyState(true));
        Assert.True(Vb.CLBGetUserDefineKeyState());
        Assert.True(Vb.CLBSetUserDefineKeyState(false));
        Assert.False(Cs.CLBGetUserDefineKeyState());
        Assert.True(Vb.CLBSetResetUserDefineKeyState(true));
        Assert.True(Cs.CLBGetResetUserDefineKeyState());
        Assert.True(Cs.CLBSetResetUserDefineKeyState(false));
        Assert.False(Vb.CLBGetResetUserDefineKeyState());
    }
}
