using System;
using System.IO;
using System.Text;
using Xunit;
using Cs = CalbeRia.MCRLibCs.Api;
using CsDef = CalbeRia.MCRLibCs.Def;
using Vb = MCRLibVB.Api;
using VbDef = MCRLibVB.Def;

public class MCRLibTests : IDisposable
{
    readonly string card = Path.GetTempFileName();

    public MCRLibTests()
    {
        File.WriteAllText(card, "ISO1=%B4980123456789012^TARO/YAMADA?\nISO2=;4980123456789012=2912?\nJIS2=JIS2CARD0001\n");
        Environment.SetEnvironmentVariable("MCR_CARD", card);
    }

    public void Dispose()
    {
        Vb.MCRClose();
        Environment.SetEnvironmentVariable("MCR_CARD", null);
        File.Delete(card);
    }

    static string Track(byte[] data) => Encoding.ASCII.GetString(data).TrimEnd('\0');
    static string Track(char[] data) => new string(data).TrimEnd('\0');

    [Fact]
    public void OpenAndClose()
    {
        Assert.True(Cs.MCROpen(IntPtr.Zero));
        Assert.Equal(CsDef.MCR_NO_DATA, Cs.MCRGetStatus());
        Assert.True(Vb.MCRClose());
        Assert.False(Cs.MCRClose());
        Assert.Equal(VbDef.MCR_DATA_ERROR, Vb.MCRGetStatus());
        Assert.False(Vb.MCRSelectTrack(VbDef.ALL_TRACK));
        Assert.True(Vb.MCROpen(IntPtr.Zero));
        Assert.False(MissingLibraries.Call(() => Cs.MCROpen(IntPtr.Zero)));
        Assert.Equal(CsDef.MCR_DATA_ERROR, MissingLibraries.Call(() => Cs.MCRGetStatus()));
    }

    [Fact]
    public void ReadAllThreeTracks()
    {
        Assert.True(Cs.MCROpen(IntPtr.Zero));
        Assert.True(Cs.MCRSelectTrack(CsDef.ALL_TRACK));
        byte[] jis2 = new byte[128], iso1 = new byte[128], iso2 = new byte[128];
        uint sJis2 = 9, sIso1 = 9, sIso2 = 9;
        Assert.True(Cs.MCRRead(jis2, iso1, iso2, IntPtr.Zero, ref sJis2, ref sIso1, ref sIso2, IntPtr.Zero));
        Assert.Equal("JIS2CARD0001", Track(jis2));
        Assert.Equal("%B4980123456789012^TARO/YAMADA?", Track(iso1));
        Assert.Equal(";4980123456789012=2912?", Track(iso2));
        Assert.Equal(CsDef.MCR_DATA_SUCCESS, sJis2 & sIso1 & sIso2);

        char[] vJis2 = new char[128], vIso1 = new char[128], vIso2 = new char[128];
        int vsJis2 = 9, vsIso1 = 9, vsIso2 = 9;
        Assert.True(Vb.MCRRead(vJis2, vIso1, vIso2, IntPtr.Zero, ref vsJis2, ref vsIso1, ref vsIso2, IntPtr.Zero));
        Assert.Equal("JIS2CARD0001", Track(vJis2));
        Assert.Equal("%B4980123456789012^TARO/YAMADA?", Track(vIso1));
        Assert.Equal(";4980123456789012=2912?", Track(vIso2));
        Assert.Equal(VbDef.MCR_DATA_SUCCESS, Vb.MCRGetStatus());
    }

    [Fact]
    public void OverloadThatSkipsATrackStillReadsTheOtherTwo()
    {
        File.WriteAllText(card, "ISO1=ONE\nJIS2=THREE\n");
        Assert.True(Vb.MCROpen(IntPtr.Zero));
        Assert.True(Vb.MCRSelectTrack(VbDef.ALL_TRACK));
        byte[] jis2 = new byte[32], iso2 = new byte[32];
        uint sJis2 = 9, sIso2 = 9;
        Assert.True(Cs.MCRRead(jis2, IntPtr.Zero, iso2, IntPtr.Zero, ref sJis2, IntPtr.Zero, ref sIso2, IntPtr.Zero));
        Assert.Equal("THREE", Track(jis2));
        Assert.Equal(CsDef.MCR_DATA_SUCCESS, sJis2);
        Assert.Equal("", Track(iso2));
        Assert.Equal(CsDef.MCR_NO_DATA, sIso2);

        char[] iso1 = new char[32], vIso2 = new char[32];
        int vsIso1 = 9, vsIso2 = 9;
        Assert.True(Vb.MCRRead(IntPtr.Zero, iso1, vIso2, IntPtr.Zero, IntPtr.Zero, ref vsIso1, ref vsIso2, IntPtr.Zero));
        Assert.Equal("ONE", Track(iso1));
        Assert.Equal(VbDef.MCR_DATA_SUCCESS, vsIso1);
        Assert.Equal(VbDef.MCR_NO_DATA, vsIso2);
    }

    [Fact]
    public void SelectedTrackLimitsWhatIsRead()
    {
        Assert.True(Cs.MCROpen(IntPtr.Zero));
        Assert.True(Vb.MCRSelectTrack(VbDef.ISO2_TRACK));
        char[] jis2 = new char[64], iso1 = new char[64], iso2 = new char[64];
        int sJis2 = 9, sIso1 = 9, sIso2 = 9;
        Assert.True(Vb.MCRRead(jis2, iso1, iso2, IntPtr.Zero, ref sJis2, ref sIso1, ref sIso2, IntPtr.Zero));
        Assert.Equal(";4980123456789012=2912?", Track(iso2));
        Assert.Equal("", Track(jis2) + Track(iso1));
        Assert.Equal(9, sJis2);
        Assert.Equal(9, sIso1);

        Assert.True(Cs.MCRSelectTrack(CsDef.JIS2_TRACK));
        byte[] iso1Only = new byte[64];
        uint status = 9;
        Assert.False(Cs.MCRRead(IntPtr.Zero, iso1Only, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, ref status, IntPtr.Zero, IntPtr.Zero));
        Assert.Equal(9u, status);
        Assert.False(Cs.MCRSelectTrack(7));
    }

    [Fact]
    public void EventNotification()
    {
        Assert.True(Vb.MCROpen(IntPtr.Zero));
        Assert.True(Cs.MCRSetEventNotification(true));
        Assert.True(Vb.MCRGetEventNotification());
        Assert.True(Vb.MCRSetEventNotification(false));
        Assert.False(Cs.MCRGetEventNotification());
    }

    [Fact]
    public void AutoPowerOffResumeAndDummyInterrupt()
    {
        Assert.True(Cs.MCROpen(IntPtr.Zero));
        Assert.True(Cs.MCRSetAutoPowerOff(300));
        int time = 0;
        Vb.MCRGetAutoPowerOff(ref time);
        Assert.Equal(300, time);
        Assert.True(Vb.MCRSetAutoPowerOff(60));
        uint csTime = 0;
        Cs.MCRGetAutoPowerOff(ref csTime);
        Assert.Equal(60u, csTime);

        Cs.MCRResume();
        Vb.MCRResume();
        Assert.True(Cs.MCRDummyInterrupt());
        Assert.True(Vb.MCRClose());
        Assert.False(Vb.MCRDummyInterrupt());
    }
}
