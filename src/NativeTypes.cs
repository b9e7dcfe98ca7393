using System.Runtime.InteropServices;

// The native types that Module's declarations and routines name, as the C++/CLI compiler emits
// them: opaque value types in the global namespace, whose members no managed code reads.
struct FACCLOGACCESSLOGFILECLOSER { }
struct HICON__ { }
struct HINSTANCE__ { }
struct HMENU__ { }
struct HWND__ { }
struct WSAData { }
struct _FILETIME { }
// IsEqualGUID and GuidEquals compare the 16 bytes at a GUID's address.
[StructLayout(LayoutKind.Sequential, Size = 16)]
struct _GUID { }
struct _ITEMIDLIST { }
struct _LARGE_INTEGER { }
struct _NOTIFYICONDATAA { }
struct _OVERLAPPED { }
struct _PROCESS_INFORMATION { }
struct _RTL_CRITICAL_SECTION { }
struct _SECURITY_ATTRIBUTES { }
struct _STARTUPINFOA { }
struct _SYSTEMTIME { }
struct _WIN32_FIND_DATAA { }
struct _WSAPROTOCOL_INFOA { }
struct _browseinfoA { }
struct _iobuf { }
struct di { }
struct hostent { }
struct in_addr { }
struct sockaddr { }
struct tagMENUITEMINFOA { }
struct tagOFNA { }
struct tagPOINT { }
struct tagRECT { }
struct tagWNDCLASSEXA { }
struct tm { }
