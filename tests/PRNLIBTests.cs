using System;
using System.IO;
using Xunit;
using Cs = CalbeRia.PRNLIBCs.Api;
using CsDef = CalbeRia.PRNLIBCs.Def;
using Vb = PRNLIBVB.Api;
using VbDef = PRNLIBVB.Def;

public class PRNLIBTests : IDisposable
{
    readonly string output = Path.GetTempFileName();

    public PRNLIBTests()
    {
        Environment.SetEnvironmentVariable("PRNLIB_OUT", output);
        Vb.PRNClose();
    }

    public void Dispose()
    {
        Cs.PRNClose();
        Environment.SetEnvironmentVariable("PRNLIB_OUT", null);
        File.Delete(output);
    }

    string Printed() => File.ReadAllText(output);

    [Fact]
    public void OpenCloseAndInitialize()
    {
        Assert.Equal(CsDef.PRN_NOTOPEN, Cs.PRNInitializePrinter());
        Assert.Equal(VbDef.PRN_NOTOPEN, Vb.PRNTextOut(4, "lost"));
        Assert.Equal(CsDef.PRN_NORMAL, Cs.PRNOpen());
        Assert.Equal(VbDef.PRN_ALREADY_OPEN, Vb.PRNOpen());
        Assert.Equal(VbDef.PRN_NORMAL, Vb.PRNInitializePrinter());
        Assert.Equal(VbDef.PRN_NORMAL, Vb.PRNClose());
        Assert.Equal(CsDef.PRN_NOTFOUND, Cs.PRNClose());
        Assert.Equal("", Printed());
        Assert.Equal(CsDef.PRN_DRIVER_NOTEXIST, MissingLibraries.Call(() => Cs.PRNOpen()));
    }

    [Fact]
    public void Text()
    {
        Assert.Equal(VbDef.PRN_NORMAL, Vb.PRNOpen());
        Assert.Equal(CsDef.PRN_NORMAL, Cs.PRNTextOut(11, "TOTAL 200.5"));
        Assert.Equal(VbDef.PRN_NORMAL, Vb.PRNTextOut(5, "THANK"));
        Assert.Equal(CsDef.PRN_PARAMETER_ERROR, Cs.PRNTextOut(3, "four"));
        Assert.Equal(VbDef.PRN_PARAMETER_ERROR, Vb.PRNTextOut(5, "four"));
        Assert.Equal("TOTAL 200.5\nTHANK\n", Printed());
        Assert.Equal(CsDef.PRN_DRIVER_NOTEXIST, MissingLibraries.Call(() => Cs.PRNTextOut(4, "lost")));
    }

    [Fact]
    public void Image()
    {
        Assert.Equal(CsDef.PRN_NORMAL, Cs.PRNOpen());
        Assert.Equal(CsDef.PRN_NORMAL, Cs.PRNImageOut(10, 2, 24, new byte[] { 0xA0, 0x40, 0x01, 0xC0 }));
        Assert.Equal(VbDef.PRN_NORMAL, Vb.PRNImageOut(3, 1, 0, new byte[] { 0x60 }));
        Assert.Equal(VbDef.PRN_PARAMETER_ERROR, Vb.PRNImageOut(0, 1, 0, new byte[] { 0xFF }));
        Assert.Equal(CsDef.PRN_PARAMETER_ERROR, Cs.PRNImageOut(8, 0, 0, new byte[] { 0xFF }));
        Assert.Equal("#.#......#\n.......###\nfeed 24\n.##\nfeed 0\n", Printed());
    }

    [Fact]
    public void Barcode()
    {
        Assert.Equal(VbDef.PRN_NORMAL, Vb.PRNOpen());
        Assert.Equal(CsDef.PRN_NORMAL, Cs.PRNBarcodeOut(2, 0, 1, 0, 16, 0, 13, "4901234567894"));
        Assert.Equal(VbDef.PRN_NORMAL, Vb.PRNBarcodeOut(4, 80, 0, 1, 0, 1, 6, "ABC123"));
        Assert.Equal(CsDef.PRN_PARAMETER_ERROR, Cs.PRNBarcodeOut(2, 0, 1, 0, 16, 0, 12, "4901234567894"));
        Assert.Equal("barcode type 2 height 0 check 1 font 0 margin 16 direction 0 data 4901234567894\n"
            + "barcode type 4 height 80 check 0 font 1 margin 0 direction 1 data ABC123\n", Printed());
    }

    [Fact]
    public void BitmapFile()
    {
        string bmp = Path.GetTempFileName();
        try
        {
            var header = new byte[62];
            header[0] = (byte)'B';
            header[1] = (byte)'M';
            header[14] = 40;
            header[18] = 16;
            header[22] = 2;
            File.WriteAllBytes(bmp, header);
            Assert.Equal(CsDef.PRN_NORMAL, Cs.PRNOpen());
            Assert.Equal(CsDef.PRN_NORMAL, Cs.PRNBMPOut(bmp));
            Assert.Equal(VbDef.PRN_NORMAL, Vb.PRNBMPOut(bmp));
            Assert.Equal("bitmap 16 x 2 " + bmp + "\n" + "bitmap 16 x 2 " + bmp + "\n", Printed());

            File.WriteAllText(bmp, "GIF89a not a bitmap, long enough");
            Assert.Equal(VbDef.PRN_FILEFORMAT_ERROR, Vb.PRNBMPOut(bmp));
        }
        finally
        {
            File.Delete(bmp);
        }
        Assert.Equal(CsDef.PRN_FILE_NOTEXIST, Cs.PRNBMPOut(bmp));
        Assert.Equal(VbDef.PRN_FILE_NOTEXIST, Vb.PRNBMPOut(bmp));
    }

    [Fact]
    public void ScreenAndWindow()
    {
        Assert.Equal(CsDef.PRN_NORMAL, Cs.PRNOpen());
        Assert.Equal(CsDef.PRN_NORMAL, Cs.PRNPrintScreen());
        Assert.Equal(VbDef.PRN_NORMAL, Vb.PRNPrintWindow(new IntPtr(0x1234)));
        Assert.Equal(CsDef.PRN_NORMAL, Cs.PRNPrintWindow(new IntPtr(0x42)));
        Assert.Equal("screen\nwindow 0x1234\nwindow 0x42\n", Printed());
    }

    [Fact]
    public void StatusMarkerAndLastError()
    {
        Assert.Equal(CsDef.PRN_NOTFOUND, Cs.PRNClose());
        Assert.Equal(VbDef.PRN_NOTFOUND, Vb.PRNGetLastError());
        Assert.Equal(VbDef.PRN_NOTOPEN, Vb.PRNCheckMarker());
        Assert.Equal(CsDef.PRN_NOTOPEN, Cs.PRNGetLastError());

        Assert.Equal(VbDef.PRN_NORMAL, Vb.PRNOpen());
        Assert.Equal(0u, Cs.PRNGetStatus());
        Assert.Equal(CsDef.PRN_NORMAL, Cs.PRNCheckMarker());
        Assert.Equal(VbDef.PRN_PARAMETER_ERROR, Vb.PRNTextOut(1, "xy"));
        Assert.Equal(CsDef.PRN_PARAMETER_ERROR, Cs.PRNGetLastError());
        Assert.Equal(0x10u, MissingLibraries.Call(() => Cs.PRNGetStatus()));
    }

    [Fact]
    public void PaperWidth()
    {
        Assert.Equal(CsDef.PRN_NORMAL, Cs.PRNOpen());
        uint width = 0;
        Assert.Equal(CsDef.PRN_NORMAL, Cs.PRNGetPaperWidth(ref width));
        Assert.Equal(384u, width);
        Assert.Equal(VbDef.PRN_NORMAL, Vb.PRNSetPaperWidth(576));
        Assert.Equal(CsDef.PRN_PARAMETER_ERROR, Cs.PRNSetPaperWidth(833));
        Assert.Equal(VbDef.PRN_PARAMETER_ERROR, Vb.PRNSetPaperWidth(0));
        int vbWidth = 0;
        Assert.Equal(VbDef.PRN_NORMAL, Vb.PRNGetPaperWidth(ref vbWidth));
        Assert.Equal(576, vbWidth);
        Assert.Equal(CsDef.PRN_NORMAL, Cs.PRNSetPaperWidth(384));
    }

    [Fact]
    public void PrinterProperties()
    {
        Assert.Equal(VbDef.PRN_NORMAL, Vb.PRNOpen());
        Assert.Equal(CsDef.PRN_NORMAL, Cs.PRNSetPrinterProperty(1, 15, 1, 1, 200, 255, 1));
        Assert.Equal(VbDef.PRN_PARAMETER_ERROR, Vb.PRNSetPrinterProperty(2, 8, 8, 0, 0, 30, 0));
        Assert.Equal(VbDef.PRN_PARAMETER_ERROR, Vb.PRNSetPrinterProperty(0, 16, 8, 0, 0, 30, 0));
        Assert.Equal(CsDef.PRN_PARAMETER_ERROR, Cs.PRNSetPrinterProperty(0, 8, 0, 0, 0, 30, 0));
        Assert.Equal(CsDef.PRN_PARAMETER_ERROR, Cs.PRNSetPrinterProperty(0, 8, 8, 0, 0, 256, 0));
        int type = 0, depth = 0, speed = 0, autoloading = 0, length = 0, preheat = 0, continuation = 0;
        Assert.Equal(VbDef.PRN_NORMAL, Vb.PRNGetPrinterProperty(ref type, ref depth, ref speed, ref autoloading, ref length, ref preheat, ref continuation));
        Assert.Equal(new[] { 1, 15, 1, 1, 200, 255, 1 }, new[] { type, depth, speed, autoloading, length, preheat, continuation });
    }
}
