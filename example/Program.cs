using System;
using System.Text;

/// <summary>
/// The start: runs one of Module's jobs on the command-line arguments and prints the result, as
/// the rest of the program would call it. Where Windows itself calls a routine (the dialog and
/// browse procedures), it sends the messages that the dialog manager sends.
/// </summary>
static class Program {
    static unsafe int Main(string[] args)
    {
        switch (args.Length > 0 ? args[0] : "") {
            case "ip":
                for (int i = 1; i < args.Length; i = i + 1)
                    fixed (byte* p = Encoding.Default.GetBytes(args[i] + "\0"))
                        Console.WriteLine("{0} {1}", args[i], Module.FAL_IpAddrChk((sbyte*)p));
                return 0;

            case "guid": {
                Guid a = Guid.Parse(args[1]), b = Guid.Parse(args[2]);
                Console.WriteLine("IsEqualGUID {0}", Module.IsEqualGUID((_GUID*)&a, (_GUID*)&b));
                Console.WriteLine("GuidEquals {0}", Module.GuidEquals((_GUID*)&a, (_GUID*)&b));
                return 0;
            }

            case "dir": {
                sbyte* buffer = stackalloc sbyte[260];
                int result = Module.ShowSystemDirInfo(buffer, 260, int.Parse(args[1]));
                Console.WriteLine(result == 0 ? "0 " + new string(buffer) : result.ToString());
                return 0;
            }

            // WM_INITDIALOG, then WM_COMMAND from each control clicked, or WM_CLOSE.
            case "choose":
                Module.NorInfoChkDlg(null, 0x0110, 0u, 0);
                Console.WriteLine("init: choice {0}", Module.g_ReturnCancel);
                for (int i = 1; i < args.Length; i = i + 1) {
                    if (args[i] == "close")
                        Module.NorInfoChkDlg(null, 0x0010, 0u, 0);
                    else
                        Module.NorInfoChkDlg(null, 0x0111, uint.Parse(args[i]), 0);
                    Console.WriteLine("{0}: choice {1}", args[i], Module.g_ReturnCancel);
                }
                return 0;

            // BFFM_INITIALIZED, with lpData as the start folder (0 for none).
            case "browse":
                Console.WriteLine(Module.SHBrowseProc(null, 1u, 0, int.Parse(args[1])));
                return 0;

            case "rows": {
                int n0 = int.Parse(args[1]), n1 = int.Parse(args[2]);
                sbyte** rows = Module.mallocChar2D(n0, n1);
                for (int i = 0; i < n0; i = i + 1) {
                    string text = i.ToString();
                    int k = 0;
                    for (; (k < text.Length) && (k < n1 - 1); k = k + 1)
                        rows[i][k] = (sbyte)text[k];
                    rows[i][k] = 0;
                }
                for (int i = 0; i < n0; i = i + 1)
                    Console.WriteLine(new string(rows[i]));
                Module.freeChar2D(rows, n0, n1);
                return 0;
            }

            // The access log stays open: the log-file closer closes it when the process exits.
            case "log":
                fixed (byte* name = Encoding.Default.GetBytes(args[1] + "\0"), mode = Encoding.ASCII.GetBytes("a\0"))
                    Module.g_fp = Module.fopen((sbyte*)name, (sbyte*)mode);
                Console.WriteLine(Module.g_fp != null ? "access log {0} open" : "access log {0} not opened", args[1]);
                return 0;
        }
        Console.Error.WriteLine("usage: example ip ADDRESS... | guid A B | dir FLG | choose CLICK... | browse LPDATA | rows N LEN | log FILE");
        return 2;
    }
}
