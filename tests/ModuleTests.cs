/*
 * Exercises Module's native routines through raw pointers under xUnit. Each test builds C strings
 * or buffers in managed memory, pins or stack-allocates them, calls one routine, and checks its
 * return code and any text it wrote. The dialog tests and the access-log tests share Module's
 * static fields g_ReturnCancel and g_fp, and the log tests reset g_fp to null when they finish.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

public unsafe class ModuleTests
{
    /// <summary>
    /// These are the uMsg values that the dialog manager and the folder-browse dialog pass to the
    /// procedures under test.
    /// </summary>
    const uint WM_CLOSE = 0x0010, WM_INITDIALOG = 0x0110, WM_COMMAND = 0x0111, BFFM_INITIALIZED = 1;

    /// <summary>
    /// fileno maps the access log's stream to its descriptor, so the closer test can watch that
    /// descriptor's entry under /proc/self/fd.
    /// </summary>
    [DllImport("libc")]
    static extern int fileno(_iobuf* stream);

    /// <summary>
    /// The terminator is appended before encoding so that routines reading NUL-terminated text find
    /// the end; for example, "7" becomes the bytes 0x37 and 0.
    /// </summary>
    static byte[] CString(string s) => Encoding.ASCII.GetBytes(s + "\0");

    static int IpAddrChk(string s)
    {
        // The fixed block pins the array only for the duration of this call.
        fixed (byte* p = CString(s)) return Module.FAL_IpAddrChk((sbyte*)p);
    }

    [Fact]
    public void IpAddrChkAcceptsDottedAddress() => Assert.Equal(0, IpAddrChk("127.0.0.1"));

    [Theory]
    [InlineData(null)]
    [InlineData("")]
    [InlineData("127.000.000.0001")]
    [InlineData(".127.0.1")]
    [InlineData("127.0.0.1\n")]
    [InlineData("127.0.1")]
    [InlineData("7")]
    public void IpAddrChkRejects(string s)
    {
        // A null string is passed straight through as a null pointer, so the routine's own null
        // check is tested separately from the empty string.
        Assert.Equal(1, s == null ? Module.FAL_IpAddrChk(null) : IpAddrChk(s));
    }

    [Fact]
    public void GuidComparison()
    {
        Guid one = Guid.NewGuid(), same = one;
        byte[] bytes = one.ToByteArray();
        // Flipping one bit of the last byte gives a GUID that differs only at its end, so both
        // comparisons must reach byte 15 to return 0.
        bytes[15] ^= 1;
        Guid other = new Guid(bytes);
        Assert.Equal(1, Module.IsEqualGUID((_GUID*)&one, (_GUID*)&same));
        Assert.Equal(1, Module.GuidEquals((_GUID*)&one, (_GUID*)&same));
        Assert.Equal(0, Module.IsEqualGUID((_GUID*)&one, (_GUID*)&other));
        Assert.Equal(0, Module.GuidEquals((_GUID*)&one, (_GUID*)&other));
    }

    [Fact]
    public void DirectoryLookup()
    {
        // Setting SystemRoot fixes the expected text. Flag 1 yields the root and flag 2 yields
        // System32 beneath it. Flag 3 returns 1 and leaves the buffer as it was.
        Environment.SetEnvironmentVariable("SystemRoot", @"C:\Windows");
        sbyte* buffer = stackalloc sbyte[64];
        Assert.Equal(0, Module.ShowSystemDirInfo(buffer, 64, 1));
        Assert.Equal(@"C:\Windows", new string(buffer));
        Assert.Equal(0, Module.ShowSystemDirInfo(buffer, 64, 2));
        Assert.Equal(@"C:\Windows\System32", new string(buffer));
        Assert.Equal(1, Module.ShowSystemDirInfo(buffer, 64, 3));
        Assert.Equal(@"C:\Windows\System32", new string(buffer));
    }

    [Fact]
    public void TwoOptionDialogKeepsAndReturnsChoice()
    {
        Module.NorInfoChkDlg(null, WM_INITDIALOG, 0, 0);
        Assert.Equal(1, Module.g_ReturnCancel);
        // The low word of wParam is the control id: 12010 stores 1 and 12011 stores 2, and a high
        // word of 1 does not change that.
        Module.NorInfoChkDlg(null, WM_COMMAND, 12011, 0);
        Assert.Equal(2, Module.g_ReturnCancel);
        Module.NorInfoChkDlg(null, WM_COMMAND, 0x10000 | 12010, 0);
        Assert.Equal(1, Module.g_ReturnCancel);
        Module.NorInfoChkDlg(null, WM_COMMAND, 0x10000 | 12011, 0);
        Assert.Equal(2, Module.g_ReturnCancel);
        // Id 1 is unhandled and returns 0, while WM_CLOSE returns 1.
        Assert.Equal(0, Module.NorInfoChkDlg(null, WM_COMMAND, 1, 0));
        Assert.Equal(1, Module.NorInfoChkDlg(null, WM_CLOSE, 0, 0));
    }

    [Fact]
    public void BrowseCallbackReturnsZero()
    {
        Assert.Equal(0, Module.SHBrowseProc(null, BFFM_INITIALIZED, 0, 0));
        Assert.Equal(0, Module.SHBrowseProc(null, BFFM_INITIALIZED, 0, 4096));
        Assert.Equal(0, Module.SHBrowseProc(null, 2, 0, 4096));
    }

    [Fact]
    public void Char2DRowsHoldTheirStrings()
    {
        // Each row holds 16 bytes, and "row 99" plus its terminator needs 7, so every row fits.
        // Reading all the rows back checks that no two rows overlap.
        sbyte** rows = Module.mallocChar2D(100, 16);
        for (int i = 0; i < 100; i++) {
            byte[] text = CString("row " + i);
            Marshal.Copy(text, 0, (IntPtr)rows[i], text.Length);
        }
        for (int i = 0; i < 100; i++)
            Assert.Equal("row " + i, new string(rows[i]));
        Module.freeChar2D(rows, 100, 16);
    }

    [Fact]
    public void CloserClosesAccessLog()
    {
        string path = Path.GetTempFileName();
        try {
            fixed (byte* name = CString(path), mode = CString("a"))
                Module.g_fp = Module.fopen((sbyte*)name, (sbyte*)mode);
            string fd = "/proc/self/fd/" + fileno(Module.g_fp);
            Assert.True(File.Exists(fd));
            Module.ReleaseAccessLogFileCloser(null);
            // The descriptor entry disappears only if the closer closed g_fp.
            Assert.False(File.Exists(fd));
        } finally {
            // Clearing the shared g_fp stops a later closer call from closing the same stream
            // again.
            Module.g_fp = null;
            File.Delete(path);
        }
    }

    [Fact]
    public void CloserWithoutAccessLogDoesNothing()
    {
        Module.g_fp = null;
        // With g_fp null, the closer must return without touching a stream.
        Module.ReleaseAccessLogFileCloser(null);
    }
}
