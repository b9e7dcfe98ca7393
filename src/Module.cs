/*
 * Binds C runtime, Win32 windowing, file, Winsock, shell and network-enumeration functions as
 * static extern methods of one partial class, and adds small helpers built on them. The static
 * constructor creates a log-file closer at startup and hooks process exit, so the shared stream in
 * g_fp gets passed to fclose. A dialog procedure keeps the user's option in g_ReturnCancel across
 * its initialize, command and close messages, then hands it to EndDialog. Other helpers compare
 * GUIDs bytewise, fetch the Windows or system directory by flag, check that text has dotted-quad
 * shape, and allocate and free a table of C strings with malloc and free, which must be paired.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

partial class Module {
    /// <summary>
    /// PreserveSig makes each binding hand back the native return value unchanged, so failures
    /// appear as the function's own return codes rather than as managed exceptions. fclose is what
    /// ReleaseAccessLogFileCloser uses to close g_fp.
    /// </summary>
    [DllImport("msvcrt")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fclose(_iobuf* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void NativeRoutine();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint strlen(sbyte* p0);
    /// <summary>
    /// memcmp is the byte comparison behind both GUID equality helpers. It returns 0 exactly when
    /// the first p2 bytes of the two blocks match, and a nonzero value otherwise.
    /// </summary>
    [DllImport("msvcrt")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int memcmp(void* p0, void* p1, uint p2);
    /// <summary>
    /// SendMessageA is how SHBrowseProc tells the folder-browse dialog to preselect a path. It does
    /// not return until the target window has handled the message.
    /// </summary>
    [DllImport("user32")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SendMessageA(HWND__* p0, uint p1, uint p2, int p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe HWND__* CreateWindowExA(uint p0, sbyte* p1, sbyte* p2, uint p3, int p4, int p5, int p6, int p7, HWND__* p8, HMENU__* p9, HINSTANCE__* p10, void* p11);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void InitCommonControls();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe tm* localtime(int* p0);
    /// <summary>
    /// free releases a block returned by malloc. freeChar2D calls it once for each row and then
    /// once for the row table.
    /// </summary>
    [DllImport("msvcrt")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void free(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _splitpath(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetModuleFileNameA(HINSTANCE__* p0, sbyte* p1, uint p2);
    /// <summary>
    /// malloc takes a 32-bit byte count and returns null when it cannot allocate. It backs the
    /// log-file closer block and both levels of mallocChar2D.
    /// </summary>
    [DllImport("msvcrt")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* malloc(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WSACleanup();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* inet_ntoa(in_addr p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strncpy(sbyte* p0, sbyte* p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe hostent* gethostbyname(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WSAGetLastError();
    /// <summary>
    /// Per Winsock rules, WSAStartup must succeed before other socket calls such as WSASocketA,
    /// bind or gethostbyname, and each successful call is balanced by one WSACleanup.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WSAStartup(ushort p0, WSAData* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe hostent* gethostbyaddr(sbyte* p0, int p1, int p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint inet_addr(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int lstrcmpA(sbyte* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strstr(sbyte* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetDlgItemTextA(HWND__* p0, int p1, sbyte* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int LoadStringA(HINSTANCE__* p0, uint p1, sbyte* p2, int p3);
    /// <summary>
    /// EndDialog sets the value that the modal dialog call returns. NorInfoChkDlg passes
    /// g_ReturnCancel through it.
    /// </summary>
    [DllImport("user32")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int EndDialog(HWND__* p0, int p1);
    /// <summary>
    /// SendDlgItemMessageA sends a message to a child control identified by its ID. NorInfoChkDlg
    /// uses it to check the first option's button when the dialog opens.
    /// </summary>
    [DllImport("user32")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SendDlgItemMessageA(HWND__* p0, int p1, uint p2, uint p3, int p4);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int FileTimeToSystemTime(_FILETIME* p0, _SYSTEMTIME* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int FileTimeToLocalFileTime(_FILETIME* p0, _FILETIME* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CloseHandle(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetFileTime(void* p0, _FILETIME* p1, _FILETIME* p2, _FILETIME* p3);
    /// <summary>
    /// CreateFileA signals failure with INVALID_HANDLE_VALUE (all bits set), not null. A handle it
    /// returns is released with CloseHandle.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateFileA(sbyte* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);
    /// <summary>
    /// GetSystemDirectoryA and GetWindowsDirectoryA each write a null-terminated path into p0,
    /// which holds p1 bytes. Each returns the path length, or the size it needs when the buffer is
    /// too small. ShowSystemDirInfo picks between the two.
    /// </summary>
    [DllImport("kernel32")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetSystemDirectoryA(sbyte* p0, uint p1);
    [DllImport("kernel32")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetWindowsDirectoryA(sbyte* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int UuidCreate(_GUID* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int mktime(tm* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int time(int* p0);
    /// <summary>
    /// lstrlenA counts bytes up to the terminator. FAL_IpAddrChk calls it on every pass of its
    /// loop, so each call rescans the string.
    /// </summary>
    [DllImport("kernel32")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int lstrlenA(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* fgets(sbyte* p0, int p1, _iobuf* p2);
    [DllImport("msvcrt")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe HWND__* GetDlgItem(HWND__* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int DeleteFileA(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strncat(sbyte* p0, sbyte* p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WritePrivateProfileStringA(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MessageBoxA(HWND__* p0, sbyte* p1, sbyte* p2, uint p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetDlgItemTextA(HWND__* p0, int p1, sbyte* p2, int p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void GetLocalTime(_SYSTEMTIME* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int atoi(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetOverlappedResult(void* p0, _OVERLAPPED* p1, uint* p2, int p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern uint GetLastError();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WriteFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateEventA(_SECURITY_ATTRIBUTES* p0, int p1, int p2, sbyte* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MoveFileExA(sbyte* p0, sbyte* p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint SetFilePointer(void* p0, int p1, int* p2, uint p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int closesocket(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int shutdown(uint p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetFileAttributesA(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int FindClose(void* p0);
    /// <summary>
    /// A handle returned by FindFirstFileA is released with FindClose, not CloseHandle. On failure
    /// the function returns INVALID_HANDLE_VALUE.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* FindFirstFileA(sbyte* p0, _WIN32_FIND_DATAA* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetFileSizeEx(void* p0, _LARGE_INTEGER* p1);
    /// <summary>
    /// The item ID list returned by SHBrowseForFolderA is owned by the caller and is released with
    /// CoTaskMemFree after SHGetPathFromIDListA has turned it into a path.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void CoTaskMemFree(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SHGetPathFromIDListA(_ITEMIDLIST* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe _ITEMIDLIST* SHBrowseForFolderA(_browseinfoA* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetOpenFileNameA(tagOFNA* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetFileSize(void* p0, uint* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void PathRemoveExtensionA(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* PathFindExtensionA(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int EnableWindow(HWND__* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int PathIsDirectoryA(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetCurrentDirectoryA(uint p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ReadFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int PathRemoveFileSpecA(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int PathFileExistsA(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint WSASocketA(int p0, int p1, int p2, _WSAPROTOCOL_INFOA* p3, uint p4, uint p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int bind(uint p0, sockaddr* p1, int p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern ushort htons(ushort p0);
    /// <summary>
    /// Buffers that NetShareEnum, NetFileEnum and NetSessionEnum return through their byte**
    /// argument are allocated by the network API and must be released with NetApiBufferFree.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint NetApiBufferFree(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WideCharToMultiByte(uint p0, uint p1, ushort* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint NetShareEnum(sbyte* p0, uint p1, byte** p2, uint p3, uint* p4, uint* p5, uint* p6);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void SetLastError(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int strncmp(sbyte* p0, sbyte* p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint NetFileEnum(sbyte* p0, sbyte* p1, sbyte* p2, uint p3, byte** p4, uint p5, uint* p6, uint* p7, uint* p8);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetFileAttributesExA(sbyte* p0, int p1, void* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int TrackPopupMenu(HMENU__* p0, uint p1, int p2, int p3, int p4, HWND__* p5, tagRECT* p6);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetForegroundWindow(HWND__* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetCursorPos(tagPOINT* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int PostMessageA(HWND__* p0, uint p1, uint p2, int p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint WinExec(sbyte* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe HINSTANCE__* ShellExecuteA(HWND__* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, int p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetWindowPos(HWND__* p0, HWND__* p1, int p2, int p3, int p4, int p5, uint p6);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int UpdateWindow(HWND__* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ShowWindow(HWND__* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int IsIconic(HWND__* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint RegisterWindowMessageA(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void PostQuitMessage(int p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int Shell_NotifyIconA(uint p0, _NOTIFYICONDATAA* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MakeSureDirectoryPathExists(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fflush(_iobuf* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe HMENU__* GetMenu(HWND__* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int EnableMenuItem(HMENU__* p0, uint p1, uint p2);
    /// <summary>
    /// Per the Win32 rules, EnterCriticalSection and LeaveCriticalSection need a section that
    /// InitializeCriticalSection has set up. Each enter must be matched by one leave on the same
    /// thread, and DeleteCriticalSection is called only once no thread holds the section.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int FlushFileBuffers(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe _iobuf* _popen(sbyte* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int PeekNamedPipe(void* p0, void* p1, uint p2, uint* p3, uint* p4, uint* p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint WaitForSingleObject(void* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CreateProcessA(sbyte* p0, sbyte* p1, _SECURITY_ATTRIBUTES* p2, _SECURITY_ATTRIBUTES* p3, int p4, uint p5, void* p6, sbyte* p7, _STARTUPINFOA* p8, _PROCESS_INFORMATION* p9);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CreatePipe(void** p0, void** p1, _SECURITY_ATTRIBUTES* p2, uint p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int PathMatchSpecA(sbyte* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint CharUpperBuffA(sbyte* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* @new(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint NetSessionEnum(sbyte* p0, sbyte* p1, sbyte* p2, uint p3, byte** p4, uint p5, uint* p6, uint* p7, uint* p8);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe ushort RegisterClassExA(tagWNDCLASSEXA* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* GetStockObject(int p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe HICON__* LoadCursorA(HINSTANCE__* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe HMENU__* GetSubMenu(HMENU__* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe HMENU__* LoadMenuA(HINSTANCE__* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* LoadImageA(HINSTANCE__* p0, sbyte* p1, uint p2, int p3, int p4, uint p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe HICON__* LoadIconA(HINSTANCE__* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CompareStringA(uint p0, uint p1, sbyte* p2, int p3, sbyte* p4, int p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetWindowTextA(HWND__* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int FalWPcapConRecv(byte* p0, uint* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int FalWPcapFilterSet(sbyte* p0, uint p1, sbyte* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int FalWPcapBufferSet(int p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int FalWPcapConOpen(sbyte* p0, int p1, sbyte* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int FalWPcapConEnumAdapter(uint* p0, di* p1, int* p2, sbyte* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int FalWPcapConClose();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetMenuItemInfoA(HMENU__* p0, uint p1, int p2, tagMENUITEMINFOA* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetMenuItemInfoA(HMENU__* p0, uint p1, int p2, tagMENUITEMINFOA* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetPrivateProfileIntA(sbyte* p0, sbyte* p1, int p2, sbyte* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetPrivateProfileStringA(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, uint p4, sbyte* p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int KillTimer(HWND__* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MoveWindow(HWND__* p0, int p1, int p2, int p3, int p4, int p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetClientRect(HWND__* p0, tagRECT* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern uint _WinMainCRTStartup();

    // The access log's stream, which the log-file closer closes.
    public static unsafe _iobuf* g_fp;
    // The option chosen in the two-option dialog, handed to EndDialog.
    public static int g_ReturnCancel;

    /// <summary>
    /// Constructs the log-file closer when the module starts and releases it when the process
    /// exits, as the C++ runtime does for a global object, so that the access log is closed.
    /// </summary>
    static unsafe Module()
    {
        // The closer block comes from the native heap, so its address never moves while the exit
        // lambda holds it. InitAccessLogFileCloser returns that same pointer unchanged.
        FACCLOGACCESSLOGFILECLOSER* closer =
            InitAccessLogFileCloser((FACCLOGACCESSLOGFILECLOSER*)malloc((uint)sizeof(FACCLOGACCESSLOGFILECLOSER)));
        // The lambda captures the closer pointer and passes it back at normal process exit. If the
        // process is ended abruptly, ProcessExit handlers do not run, and g_fp is left for the
        // operating system to reclaim.
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => ReleaseAccessLogFileCloser(closer);
    }

    /// <summary>
    /// Serves as the closer's constructor. It does no initialization and returns its argument, so
    /// whatever pointer the caller passes in, null included, comes straight back out.
    /// </summary>
    [SpecialName]
    public static unsafe FACCLOGACCESSLOGFILECLOSER* InitAccessLogFileCloser(FACCLOGACCESSLOGFILECLOSER* closer)
    {
        return (closer);
    }

    /// <summary>
    /// Serves as the closer's destructor. Its work depends on the shared g_fp, and it closes the
    /// access log only when a stream has been opened.
    /// </summary>
    public static unsafe void ReleaseAccessLogFileCloser(FACCLOGACCESSLOGFILECLOSER* closer)
    {
        // fclose needs a valid stream, so the null check lets the exit handler run safely even
        // when no log was ever opened.
        if (g_fp != null) {
            fclose(g_fp);
        }
    }

    /// <summary>
    /// Returns 1 when all 16 bytes of the two GUIDs are identical and 0 otherwise, following the C
    /// habit of nonzero meaning true. Both pointers must reach 16 readable bytes.
    /// </summary>
    public static unsafe int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
    {
        return ((memcmp(rguid1, rguid2, 16u) != 0) ? 0 : 1);
    }

    /// <summary>
    /// Runs the same bytewise test as IsEqualGUID and gives the same 1 or 0 for the same pair, so
    /// the two can be swapped for each other.
    /// </summary>
    public static unsafe int GuidEquals(_GUID* guidOne, _GUID* guidOther)
    {
        return ((memcmp(guidOne, guidOther, 16u) != 0) ? 0 : 1);
    }

    /// <summary>
    /// Callback for the folder-browse dialog. The shell calls it with a message code and with
    /// lpData set to the application value from the browse info. It returns 0 for every message.
    /// </summary>
    public static unsafe int SHBrowseProc(HWND__* hWnd, uint uMsg, int lParam, int lpData)
    {
        // uMsg 1 is BFFM_INITIALIZED, sent once after the dialog window exists. lpData is used as
        // the address of an ANSI path, so a zero value skips preselection.
        if ((uMsg == 1u) && (lpData != 0)) {
            // 1126 is BFFM_SETSELECTIONA. wParam 1 marks lParam as a path string rather than an
            // item ID list, so the dialog opens with that folder selected.
            SendMessageA(hWnd, 1126u, 1u, lpData);
        }
        return 0;
    }

    /// <summary>
    /// Dialog procedure for a two-option prompt. It returns 1 only after handling WM_CLOSE, and 0
    /// for every other message, including the ones it acts on, which leaves the default dialog
    /// handling in place.
    /// </summary>
    public static unsafe int NorInfoChkDlg(HWND__* hWnd, uint message, uint wParam, int lParam)
    {
        switch (message) {
            // 0x0010 is WM_CLOSE. Closing through the caption ends the dialog with the option
            // currently stored, exactly as the OK button does.
            case 0x0010:
                EndDialog(hWnd, g_ReturnCancel);
                return (1);

            // 0x0110 is WM_INITDIALOG. It checks control 12010 (241 is BM_SETCHECK and 1 is
            // BST_CHECKED) and sets g_ReturnCancel to match, so closing without clicking anything
            // returns 1.
            case 0x0110:
                SendDlgItemMessageA(hWnd, 12010, 241u, 1u, 0);
                // g_ReturnCancel is static, so this reset matters: without it, a second showing of
                // the dialog would start from the previous run's choice.
                g_ReturnCancel = 1;
                break;
            // 0x0111 is WM_COMMAND. The low word of wParam carries the control ID, and the cast to
            // ushort keeps only that word.
            case 0x0111:
                switch ((ushort)wParam) {
                    // ID 1 is IDOK. The dialog ends and the modal call returns the stored option,
                    // 1 or 2.
                    case 1:
                        EndDialog(hWnd, g_ReturnCancel);
                        break;

                    // Clicking 12010 records option 1 and clicking 12011 records option 2. The
                    // dialog stays open until OK or close, so the last click wins. For example,
                    // clicking 12011 and then OK gives EndDialog 2.
                    case 12010:
                        g_ReturnCancel = 1;
                        break;

                    case 12011:
                        g_ReturnCancel = 2;
                        break;
                }
                break;
        }
        return 0;
    }

    /// <summary>
    /// Fills szSystemPath, which holds size bytes, with a directory chosen by Flg: 1 gives the
    /// Windows directory and 2 gives the system directory.
    /// </summary>
    public static unsafe int ShowSystemDirInfo(sbyte *szSystemPath, int size, int Flg)
    {
        // Any other flag, such as 0 or 3, returns 1 and leaves the buffer untouched. A return of 0
        // only tells the caller the flag was recognized and the buffer went to the directory call.
        if (Flg != 1) {
            if (Flg != 2) {
                return 1;
            }
            GetSystemDirectoryA(szSystemPath, (uint)size);
        } else {
            GetWindowsDirectoryA(szSystemPath, (uint)size);
        }
        return 0;
    }

    /// <summary>
    /// Checks only that text has the shape of a dotted-quad IPv4 address, returning 0 when it
    /// passes and 1 otherwise. It does not convert the text to a number.
    /// </summary>
    public static unsafe int FAL_IpAddrChk(sbyte *ChkCode)
    {
        // Null and empty strings fail before any character is read, so the first-character test
        // below always has a character to examine.
        if (ChkCode == null) {
            return (1);
        }
        if (lstrlenA(ChkCode) == 0) {
            return (1);
        }
        // 15 is the length of the longest dotted-quad text, four three-digit parts plus three
        // dots, as in 255.255.255.255. Anything longer fails at once.
        if (lstrlenA(ChkCode) > 15) {
            return (1);
        }
        // The first character must be a digit, 0x30 through 0x39. This rejects a leading dot, as
        // in .1.2.3. Bytes above 0x7F read as negative sbyte values, so they fail the digit test
        // as well.
        sbyte first = *ChkCode;
        if ((first < 0x30) || (first > 0x39)) {
            return (1);
        }
        // Scanning starts at index 1 because index 0 has just been checked. dots counts the
        // periods seen so far.
        uint index = 1u;
        int dots = 0;
        // A one-character string such as 7 skips the loop and then fails the dot count below.
        if (1 < lstrlenA(ChkCode)) {
            do {
                sbyte b = ChkCode[index];
                if (b == 0x2e) {
                    dots = dots + 1;
                }
                // Any byte that is neither a digit nor a dot fails immediately, such as the space
                // in "10.0.0 1" or a minus sign.
                if (((b < 48) || (b > 57)) && (b != 0x2e)) {
                    return (1);
                }
                index = index + 1;
            } while (index < lstrlenA(ChkCode));
        }
        if (dots != 3) {
            return (1);
        }
        return (0);
    }

    /// <summary>
    /// Allocates n0 rows of n1 bytes each with malloc. The pointer table holds n0 row pointers,
    /// each the size of a pointer in this process. The result must be released with freeChar2D,
    /// using the same n0.
    /// </summary>
    public static unsafe sbyte **mallocChar2D(int n0, int n1)
    {
        // The table is n0 times the pointer size, which is 8 bytes per row in a 64-bit process and
        // 4 in a 32-bit one. For example, n0 = 3 gives 24 or 12 bytes.
        sbyte **matrix = (sbyte **)malloc((uint)(n0 * sizeof(sbyte *)));

        // Each row is a separate n1-byte block whose contents malloc leaves unspecified. A caller
        // must write a terminator into a row before treating it as a string.
        for (int cnt = 0; cnt < n0; cnt = cnt + 1)
            matrix[cnt] = (sbyte *)malloc((uint)n1);

        // The caller owns both the table and every row. Freeing only the table would leak each row
        // block.
        return (matrix);
    }

    /// <summary>
    /// Frees each of the first n0 rows, then the table. The order matters because the row pointers
    /// are stored inside the table, which can no longer be read once it is freed.
    /// </summary>
    public static unsafe void freeChar2D(sbyte **matrix, int n0, int n1)
    {
        for (int i = 0; i < n0; i = i + 1)
            free(matrix[i]);
        free(matrix);
    }
}
