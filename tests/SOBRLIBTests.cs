using System;
using System.Text;
using Xunit;
using Cs = CalbeRia.SOBRLIBCs.Api;
using CsDef = CalbeRia.SOBRLIBCs.Def;
using Vb = SOBRLIBVB.Api;
using VbDef = SOBRLIBVB.Def;

public class SOBRLIBTests : IDisposable
{
    public void Dispose()
    {
        Cs.SOBRSetEventNotification(false);
        Cs.SOBRClose();
    }

    static byte[] Text(string text) => Encoding.ASCII.GetBytes(text + "\0");

    static string Received(byte[] buffer) => Encoding.ASCII.GetString(buffer, 0, Array.IndexOf(buffer, (byte)0));

    [Fact]
    public void OpenAndClose()
    {
        Assert.True(Cs.SOBROpen(IntPtr.Zero));
        Assert.True(Vb.SOBRClose());
        Assert.False(Cs.SOBRClose());
        Assert.False(Vb.SOBR9650Send(Text("x")));
        Assert.Equal(CsDef.RECV_ERROR, Cs.SOBRReceive(new byte[256]));
        byte size = 7;
        Assert.Equal(VbDef.SOBR_IO_ERROR, Vb.SOBRStatus(ref size));
        Assert.True(Vb.SOBROpen(IntPtr.Zero));
    }

    [Fact]
    public void SendBothKindsThenReceive()
    {
        Assert.True(Vb.SOBROpen(IntPtr.Zero));
        var buffer = new byte[256];
        Assert.Equal(VbDef.RECV_NODATA, Vb.SOBRReceive(buffer));
        Assert.True(Cs.SOBR9650Send(Text("ABC")));
        Assert.True(Vb.SOBR9656Send(Text("123")));
        Assert.Equal(CsDef.RECV_NORMAL, Cs.SOBRReceive(buffer));
        Assert.Equal("ABC123", Received(buffer));
        Assert.True(Vb.SOBR9650Send(Text("next")));
        Assert.Equal(VbDef.RECV_NORMAL, Vb.SOBRReceive(buffer));
        Assert.Equal("next", Received(buffer));
        Assert.Equal(CsDef.RECV_NODATA, Cs.SOBRReceive(buffer));
        Assert.Equal(CsDef.RECV_ERROR, MissingLibraries.Call(() => Cs.SOBRReceive(new byte[256])));
    }

    [Fact]
    public void StatusAndClear()
    {
        Assert.True(Cs.SOBROpen(IntPtr.Zero));
        byte size = 9;
        Assert.Equal(CsDef.SOBR_OK, Cs.SOBRStatus(ref size));
        Assert.Equal(0, size);
        Assert.True(Cs.SOBR9656Send(Text("hello")));
        Assert.Equal(VbDef.SOBR_DATA_READING, Vb.SOBRStatus(ref size));
        Assert.Equal(5, size);

        Assert.False(Vb.SOBR9650Send(Text(new string('x', 251))));
        Assert.Equal(CsDef.SOBR_DATA_READING | CsDef.SOBR_BUFF_FULL | CsDef.SOBR_BUFF_OVERRUN, Cs.SOBRStatus(ref size));
        Assert.Equal(255, size);
        var buffer = new byte[256];
        Assert.Equal(CsDef.RECV_NORMAL, Cs.SOBRReceive(buffer));
        Assert.Equal("hello" + new string('x', 250), Received(buffer));

        Assert.True(Vb.SOBR9650Send(Text("left")));
        Assert.True(Vb.SOBRClear());
        Assert.Equal(VbDef.SOBR_OK, Vb.SOBRStatus(ref size));
        Assert.Equal(0, size);
        Assert.Equal(CsDef.SOBR_IO_ERROR, MissingLibraries.Call(() => { byte missing = 0; return Cs.SOBRStatus(ref missing); }));
    }

    [Fact]
    public void EventNotificationIsOnAfterOpen()
    {
        Assert.True(Vb.SOBROpen(IntPtr.Zero));
        Assert.True(Cs.SOBRGetEventNotification());
        Assert.True(Cs.SOBRSetEventNotification(false));
        Assert.False(Vb.SOBRGetEventNotification());
        Assert.True(Vb.SOBRSetEventNotification(true));
        Assert.True(Cs.SOBRGetEventNotification());
    }
}
