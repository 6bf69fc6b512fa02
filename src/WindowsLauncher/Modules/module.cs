/*
 * Supplies the native layer for a set of OLAP and ODBC connection helpers. Extern declarations
 * bind functions from kernel32, oleaut32, ole32, odbc32, msvcrt and comsuppw, and static methods
 * work on raw structs through byte offsets instead of member access. Each struct-style method
 * takes its instance as a pointer named @this, so callers must invoke construction, copy,
 * assignment and destruction explicitly and in matching pairs. The string and variant wrappers
 * keep reference counts and ownership slots inside the memory they point to, and the COM pointer
 * wrappers raise failures through _com_issue_error or AtlThrow. Connection setters copy
 * NUL-terminated text into fixed offsets of MSSQLCon and MSASCon records, and the list helpers
 * walk singly linked nodes through their next-pointer offsets.
 */
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal partial class Module
{
	/// <summary>
	/// Each extern below calls a native export directly. PreserveSig returns the raw native result
	/// without turning failure HRESULTs into exceptions, and SuppressUnmanagedCodeSecurity leaves
	/// out the runtime's security stack walk on every call.
	/// </summary>
	[DllImport("kernel32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int InterlockedIncrement(int* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

	[DllImport("oleaut32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void VariantInit(tagVARIANT* p0);

	/// <summary>
	/// _com_issue_error raises a COM error for the given HRESULT; the helpers in this class call it
	/// only with failure codes.
	/// </summary>
	[DllImport("comsuppw")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static extern void _com_issue_error(int p0);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void delete(void* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void* LocalFree(void* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int GetVersionExA(_OSVERSIONINFOA* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int InterlockedExchange(int* p0, int p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static extern uint GetACP();

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int GetLocaleInfoA(uint p0, uint p1, sbyte* p2, int p3);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static extern uint GetThreadLocale();

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void AtlTraceVA(uint p0, sbyte* p1, int p2, uint p3, uint p4, sbyte* p5, sbyte* p6);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern uint SysStringByteLen(ushort* p0);

	[DllImport("oleaut32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern ushort* SysAllocStringByteLen(sbyte* p0, uint p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int bhy(ATL._ATL_WIN_MODULE70* p0);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void* memset(void* p0, int p1, uint p2);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static extern void bhz();

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int UnregisterClassA(sbyte* p0, HINSTANCE__* p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static extern uint GetVersion();

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, ushort* p4, int p5);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern uint GetEnvironmentVariableA(sbyte* p0, sbyte* p1, uint p2);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int CompareStringA(uint p0, uint p1, sbyte* p2, int p3, sbyte* p4, int p5);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int lstrlenW(ushort* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static extern int _resetstkoflw();

	[DllImport("kernel32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int WideCharToMultiByte(uint p0, uint p1, ushort* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int GetStringTypeExA(uint p0, uint p1, sbyte* p2, int p3, ushort* p4);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int lstrcmpiA(sbyte* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern ushort* wcscpy(ushort* p0, ushort* p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int lstrlenA(sbyte* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern sbyte* CharLowerA(sbyte* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern sbyte* CharUpperA(sbyte* p0);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern uint strlen(sbyte* p0);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int fclose(_iobuf* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int strncmp(sbyte* p0, sbyte* p1, uint p2);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern sbyte* strtok(sbyte* p0, sbyte* p1);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern sbyte* fgets(sbyte* p0, int p1, _iobuf* p2);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern sbyte* strcpy(sbyte* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void _assert(sbyte* p0, sbyte* p1, uint p2);

	[DllImport("comsuppw")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern ushort* ConvertStringToBSTR(sbyte* p0);

	[DllImport("kernel32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int InterlockedDecrement(int* p0);

	[DllImport("comsuppw")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern sbyte* ConvertBSTRToString(ushort* p0);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void* @new(uint p0);

	[DllImport("oleaut32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void SysFreeString(ushort* p0);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int strcmp(sbyte* p0, sbyte* p1);

	[DllImport("ole32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static extern void CoUninitialize();

	[DllImport("ole32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int CoInitialize(void* p0);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern _iobuf* fopen(sbyte* p0, sbyte* p1);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern sbyte* strstr(sbyte* p0, sbyte* p1);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern sbyte* strchr(sbyte* p0, int p1);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void* malloc(uint p0);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void free(void* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void RaiseException(uint p0, uint p1, uint p2, uint* p3);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static extern uint GetLastError();

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int OleRun(IUnknown* p0);

	[DllImport("ole32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3, void** p4);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static extern void bic();

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern sbyte* asctime(tm* p0);

	/// <summary>
	/// The entry points are bound to _localtime32 and _time32 so that the int* parameters match a
	/// 32-bit time value.
	/// </summary>
	[DllImport("msvcrt", EntryPoint = "_localtime32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern tm* localtime(int* p0);

	[DllImport("msvcrt", EntryPoint = "_time32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int time(int* p0);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int stricmp(sbyte* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void bid(void* p0);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int fflush(_iobuf* p0);

	[DllImport("oleaut32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int VariantClear(tagVARIANT* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void* bie(uint p0);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern sbyte* strcat(sbyte* p0, sbyte* p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern ushort* SysAllocString(ushort* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int system(sbyte* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern sbyte* getenv(sbyte* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static extern int __CxxQueryExceptionSize();

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int __CxxDetectRethrow(void* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern sbyte* strncpy(sbyte* p0, sbyte* p1, uint p2);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void _com_issue_errorex(int p0, IUnknown* p1, _GUID* p2);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void* memcpy(void* p0, void* p1, uint p2);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int IsBadStringPtrA(sbyte* p0, uint p1);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void* memmove(void* p0, void* p1, uint p2);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int _mbscmp(byte* p0, byte* p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern byte* _mbsstr(byte* p0, byte* p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern byte* _mbspbrk(byte* p0, byte* p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern uint _mbsspn(byte* p0, byte* p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern uint _mbscspn(byte* p0, byte* p1);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern byte* _mbslwr(byte* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern ushort* SysAllocStringLen(ushort* p0, uint p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int VariantChangeType(tagVARIANT* p0, tagVARIANT* p1, ushort p2, ushort p3);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern byte* _mbsinc(byte* p0);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern byte* _mbschr(byte* p0, uint p1);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static extern void bif();

	/// <summary>
	/// The ODBC functions return SQLRETURN as a short, take handles as void* and hand newly
	/// allocated handles back through void** outputs.
	/// </summary>
	[DllImport("odbc32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern short SQLGetDiagRec(short p0, void* p1, short p2, byte* p3, int* p4, byte* p5, short p6, short* p7);

	[DllImport("odbc32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern short SQLConnect(void* p0, byte* p1, short p2, byte* p3, short p4, byte* p5, short p6);

	[DllImport("odbc32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern short SQLAllocConnect(void* p0, void** p1);

	[DllImport("odbc32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern short SQLAllocEnv(void** p0);

	[DllImport("odbc32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern short SQLFreeEnv(void* p0);

	[DllImport("odbc32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern short SQLFreeConnect(void* p0);

	[DllImport("odbc32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern short SQLFreeStmt(void* p0, ushort p1);

	[DllImport("odbc32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern short SQLDescribeCol(void* p0, ushort p1, byte* p2, short p3, short* p4, short* p5, uint* p6, short* p7, short* p8);

	[DllImport("odbc32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern short SQLNumResultCols(void* p0, short* p1);

	[DllImport("odbc32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern short SQLExecDirect(void* p0, byte* p1, int p2);

	[DllImport("odbc32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern short SQLAllocHandle(short p0, void* p1, void** p2);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static extern void big();

	[DllImport("oleaut32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern uint SysStringLen(ushort* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static extern uint _mainCRTStartup();

	// Methods
	public static void CheckError(int hr)
	{
		// Only negative HRESULTs count as failures. Zero and positive success codes such as 1 pass
		// silently, while 0x80070057 is handed to _com_issue_error.
		if (hr < 0)
			_com_issue_error(hr);
	}

	/// <summary>
	/// A _bstr_t is a single slot that holds a pointer to its shared Data_t, and zero means an
	/// empty string with nothing to release.
	/// </summary>
	public static unsafe _bstr_t* Construct(_bstr_t* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	/// <summary>
	/// Copying shares the source's Data_t and bumps its count instead of duplicating the text.
	/// AddRef skips an empty source, so copying a null _bstr_t gives another null one.
	/// </summary>
	public static unsafe _bstr_t* Construct(_bstr_t* @this, _bstr_t* s)
	{
		*(int*)@this = *(int*)s;
		AddRef(@this);
		return @this;
	}

	public static unsafe void Destroy(_bstr_t* @this)
	{
		Free(@this);
	}

	public static unsafe void AddRef(_bstr_t* @this)
	{
		if (*(int*)@this != 0)
			AddRef((_bstr_t.Data_t*)*(int*)@this);
	}

	/// <summary>
	/// The slot is cleared after Release so that a second Free or Destroy cannot release the same
	/// Data_t twice.
	/// </summary>
	public static unsafe void Free(_bstr_t* @this)
	{
		if (*(int*)@this != 0)
		{
			Release((_bstr_t.Data_t*)*(int*)@this);
			*(int*)@this = 0;
		}
	}

	/// <summary>
	/// Data_t layout used throughout: offset 0 holds the wide BSTR, offset 4 a narrow copy that
	/// stays zero until GetString builds it, and offset 8 the reference count. The count starts at
	/// 1 for the creating owner. This overload converts the narrow text s into a new BSTR with
	/// ConvertStringToBSTR.
	/// </summary>
	public static unsafe _bstr_t.Data_t* Construct(_bstr_t.Data_t* @this, sbyte* s)
	{
		*(int*)((byte*)@this + 4) = 0;
		*(int*)((byte*)@this + 8) = 1;
		*(int*)@this = (int)ConvertStringToBSTR(s);
		return @this;
	}

	/// <summary>
	/// The increment is atomic, but the returned count comes from a separate later read of offset
	/// 8.
	/// </summary>
	public static unsafe uint AddRef(_bstr_t.Data_t* @this)
	{
		InterlockedIncrement((int*)((byte*)@this + 8));
		return (uint)*(int*)((byte*)@this + 8);
	}

	/// <summary>
	/// When the atomic decrement reaches zero, DeletingDestroy with flag 1 frees both strings and
	/// the block itself, and 0 is returned. For example, a count of 2 drops to 1 and the object
	/// survives, while a count of 1 drops to 0 and the object is deleted.
	/// </summary>
	public static unsafe uint Release(_bstr_t.Data_t* @this)
	{
		if (InterlockedDecrement((int*)((byte*)@this + 8)) == 0)
		{
			if (@this != null)
				DeletingDestroy(@this, 1u);
			return 0;
		}
		return (uint)*(int*)((byte*)@this + 8);
	}

	/// <summary>
	/// The narrow form is built on the first request and cached at offset 4, so later calls return
	/// the same buffer. Free deletes that buffer, so callers must not free the returned pointer
	/// themselves.
	/// </summary>
	public static unsafe sbyte* GetString(_bstr_t.Data_t* @this)
	{
		if (*(int*)((byte*)@this + 4) == 0)
			*(int*)((byte*)@this + 4) = (int)ConvertBSTRToString((ushort*)*(int*)@this);

		return (sbyte*)*(int*)((byte*)@this + 4);
	}

	public static unsafe void* OperatorNew(uint sz)
	{
		return @new(sz);
	}

	public static unsafe void Destroy(_bstr_t.Data_t* @this)
	{
		Free(@this);
	}

	/// <summary>
	/// Frees both forms: the BSTR with SysFreeString and the cached narrow copy with delete.
	/// Neither slot is zeroed afterwards, so this must not run twice on the same Data_t.
	/// </summary>
	public static unsafe void Free(_bstr_t.Data_t* @this)
	{
		if (*(int*)@this != 0)
			SysFreeString((ushort*)*(int*)@this);

		if (*(int*)((byte*)@this + 4) != 0)
			delete((void*)*(int*)((byte*)@this + 4));
	}

	/// <summary>
	/// VariantInit first marks the destination VT_EMPTY, so VariantCopy, which clears its
	/// destination, never treats uninitialised bytes as a live value. A failed copy is raised
	/// through CheckError.
	/// </summary>
	public static unsafe _variant_t* Construct(_variant_t* @this, _variant_t* varSrc)
	{
		VariantInit((tagVARIANT*)@this);
		CheckError(VariantCopy((tagVARIANT*)@this, (tagVARIANT*)varSrc));
		return @this;
	}

	/// <summary>
	/// Bit 0 of h decides whether the block itself is deleted after its contents are freed. Release
	/// passes 1u; passing 0 would free only the strings and leave the Data_t memory allocated.
	/// </summary>
	public static unsafe void* DeletingDestroy(_bstr_t.Data_t* @this, uint h)
	{
		Destroy(@this);
		if ((h & 1u) != 0)
			delete(@this);

		return @this;
	}

	public static unsafe void* Allocate(uint nBytes)
	{
		return malloc(nBytes);
	}

	public static unsafe void Free(void* p)
	{
		free(p);
	}

	/// <summary>
	/// The swap goes through the 32-bit InterlockedExchange, so it only carries pointers that fit
	/// in an int. The previous value is returned.
	/// </summary>
	public static unsafe void* InterlockedExchangePointer(void** pp, void* pNew)
	{
		return (void*)InterlockedExchange((int*)pp, (int)pNew);
	}

	/// <summary>
	/// The conversions in this class ask for this code page. 3 is CP_THREAD_ACP, the ANSI code page
	/// of the calling thread's locale, so the results follow any change to that thread's locale.
	/// </summary>
	public static uint _AtlGetConversionACP()
	{
		return 3;
	}

	/// <summary>
	/// Passes the arguments straight to AtlTraceVA, taking the first value from offset 4 of the
	/// CTrace object.
	/// </summary>
	public static unsafe void TraceV(ATL.CTrace* @this, sbyte* pszFileName, int nLine, uint dwCategory, uint nLevel, sbyte* pszFmt, sbyte* args)
	{
		AtlTraceVA((uint)*(int*)((byte*)@this + 4), pszFileName, nLine, dwCategory, nLevel, pszFmt, args);
	}

	/// <summary>
	/// The file-name pointer itself is stored, not a copy, so the string must outlive this object.
	/// </summary>
	public static unsafe ATL.CTraceFileAndLineInfo* Construct(ATL.CTraceFileAndLineInfo* @this, sbyte* pszFileName, int nLineNo)
	{
		*(int*)@this = (int)pszFileName;
		*(int*)((byte*)@this + 4) = nLineNo;
		return @this;
	}

	public static unsafe uint GetCategory(ATL.CTraceCategory* @this)
	{
		return (uint)*(int*)@this;
	}

	/// <summary>
	/// Raises a structured exception with an argument count of 0 and a null argument array.
	/// </summary>
	public static unsafe void AtlRaiseException(uint dwExceptionCode, uint dwExceptionFlags)
	{
		RaiseException(dwExceptionCode, dwExceptionFlags, 0, null);
	}

	public static unsafe ATL.CAtlException* Construct(ATL.CAtlException* @this, int hr)
	{
		*(int*)@this = hr;
		return @this;
	}

	public static void AtlThrowLastWin32()
	{
		uint error = GetLastError();
		uint hr;
		// Maps the Win32 error to an HRESULT in the HRESULT_FROM_WIN32 style. Values that are zero
		// or negative as an int pass through unchanged. Other values keep their low 16 bits, gain
		// facility 7 (0x70000) and gain the failure bit. For example, error 5 becomes 0x80070005,
		// while 0 stays 0 and is still passed to AtlThrow.
		if ((int)error <= 0)
			hr = error;
		else
			hr = error & 65535u | 458752u | 2147483648u;
		AtlThrow((int)hr);
	}

	/// <summary>
	/// Construction only zeroes the 24 bytes of the section and does not prepare it for locking.
	/// </summary>
	public static unsafe ATL.CComCriticalSection* Construct(ATL.CComCriticalSection* @this)
	{
		memset(@this, 0, 24u);
		return @this;
	}

	/// <summary>
	/// Always reports 0, because DeleteCriticalSection returns no result.
	/// </summary>
	public static unsafe int Term(ATL.CComCriticalSection* @this)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)@this);
		return 0;
	}

	/// <summary>
	/// The module instance handle sits at offset 4 of CAtlBaseModule.
	/// </summary>
	public static unsafe HINSTANCE__* GetModuleInstance(ATL.CAtlBaseModule* @this)
	{
		return (HINSTANCE__*)*(int*)((byte*)@this + 4);
	}

	/// <summary>
	/// Hands the raw interface pointer in lp's first slot to the CComPtrBase constructor.
	/// </summary>
	public static unsafe ATL.CComPtr* Construct(ATL.CComPtr* @this, ATL.CComPtr* lp)
	{
		Construct((ATL.CComPtrBase*)@this, *(int*)(lp));
		return @this;
	}

	public static unsafe ATL.CComQIPtr* Construct(ATL.CComQIPtr* @this, ATL.CComQIPtr* lp)
	{
		Construct((ATL.CComPtr_IUnknown*)@this, (IUnknown*)*(int*)(lp));
		return @this;
	}

	public static unsafe void Destroy(ATL.CComPtr_IUnknown* @this)
	{
		Destroy((ATL.CComPtrBase_IUnknown*)@this);
	}

	/// <summary>
	/// A null result is raised as E_OUTOFMEMORY (0x8007000E) only when the source is non-null.
	/// Copying a null CComBSTR simply yields another null one.
	/// </summary>
	public static unsafe ATL.CComBSTR* Construct(ATL.CComBSTR* @this, ATL.CComBSTR* src)
	{
		*(int*)@this = (int)Copy(src);
		if (!IsNull(src) && *(int*)@this == 0)
			AtlThrow(-2147024882);
		return @this;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IsNull(ATL.CComBSTR* @this)
	{
		return *(int*)@this == 0;
	}

	/// <summary>
	/// vt is set to VT_EMPTY (0) before InternalCopy, so VariantCopy sees an empty destination
	/// instead of uninitialised bytes.
	/// </summary>
	public static unsafe ATL.CComVariant* Construct(ATL.CComVariant* @this, ATL.CComVariant* varSrc)
	{
		*(short*)@this = 0;
		InternalCopy(@this, (tagVARIANT*)varSrc);
		return @this;
	}

	public static unsafe int Copy(ATL.CComVariant* @this, tagVARIANT* pSrc)
	{
		return VariantCopy((tagVARIANT*)@this, pSrc);
	}

	/// <summary>
	/// A failed copy raises nothing. Instead the variant becomes vt 10 (VT_ERROR) with the failing
	/// HRESULT at offset 8, so callers must inspect the variant to notice the failure.
	/// </summary>
	public static unsafe void InternalCopy(ATL.CComVariant* @this, tagVARIANT* pSrc)
	{
		int hr = Copy(@this, pSrc);
		if (hr < 0)
		{
			*(short*)@this = 10;
			*(int*)((byte*)@this + 8) = hr;
		}
	}

	/// <summary>
	/// Moves ownership: Detach clears h, so afterwards only the new CHandle holds the handle.
	/// </summary>
	public static unsafe ATL.CHandle* Construct(ATL.CHandle* @this, ATL.CHandle* h)
	{
		*(int*)@this = 0;
		Attach(@this, Detach(h));
		return @this;
	}

	public static unsafe void* Detach(ATL.CHandle* @this)
	{
		void* handle = (void*)*(int*)@this;
		*(int*)@this = 0;
		return handle;
	}

	/// <summary>
	/// Layout used here: the word at offset 0 is checked by AtlWinModuleTerm, the critical section
	/// starts at offset 4 and the CSimpleArray of registered window classes starts at offset 32.
	/// </summary>
	public static unsafe ATL._ATL_WIN_MODULE70* Construct(ATL._ATL_WIN_MODULE70* @this)
	{
		Construct((ATL.CComCriticalSection*)((byte*)@this + 4));
		Construct((ATL.CSimpleArray*)((byte*)@this + 32));
		return @this;
	}

	/// <summary>
	/// Only the array is destroyed here. AtlWinModuleTerm deletes the critical section.
	/// </summary>
	public static unsafe void Destroy(ATL._ATL_WIN_MODULE70* @this)
	{
		Destroy((ATL.CSimpleArray*)((byte*)@this + 32));
	}

	/// <summary>
	/// Moves ownership of the registry key the same way the CHandle overload does: the source key
	/// is cleared by Detach.
	/// </summary>
	public static unsafe ATL.CRegKey* Construct(ATL.CRegKey* @this, ATL.CRegKey* key)
	{
		*(int*)@this = 0;
		Attach(@this, Detach(key));
		return @this;
	}

	public static unsafe HKEY__* Detach(ATL.CRegKey* @this)
	{
		HKEY__* hKey = (HKEY__*)*(int*)@this;
		*(int*)@this = 0;
		return hKey;
	}

	public static unsafe int AtlWinModuleTerm(ATL._ATL_WIN_MODULE70* pWinModule, HINSTANCE__* hInst)
	{
		// A null module returns E_INVALIDARG (0x80070057). A first word of 0 means the module is
		// already terminated, so a repeated call returns success without doing anything. Any value
		// other than 0 or 44 is rejected as invalid.
		if (pWinModule == null)
			return -2147024809;
		if (*(int*)pWinModule == 0)
			return 0;
		if (*(int*)pWinModule != 44)
			return -2147024809;

		ATL.CSimpleArray* classes = (ATL.CSimpleArray*)((byte*)pWinModule + 32);
		// Each stored window class is unregistered against hInst before the array memory is
		// released. The critical section is then deleted, and the first word is zeroed to mark the
		// module as terminated.
		for (int i = 0; i < GetSize(classes); i++)
			UnregisterClassA(*GetAt(classes, i), hInst);

		RemoveAll(classes);
		Term((ATL.CComCriticalSection*)((byte*)pWinModule + 4));
		*(int*)pWinModule = 0;
		return 0;
	}

	/// <summary>
	/// Character data starts right after the 16-byte CStringData header. GetData on a
	/// CSimpleStringT subtracts the same 16 bytes to get back to the header.
	/// </summary>
	public static unsafe void* Data(ATL.CStringData* @this)
	{
		return (byte*)@this + 16;
	}

	public static unsafe void InitThunk(void** ppThunk, void* pfnWin9x, void* pfnNT)
	{
		// The platform test runs once, guarded by bit 0 of initFlags. The high bit of GetVersion
		// (0x80000000) is set on Windows 9x, and that selects pfnWin9x over pfnNT.
		if ((initFlags & 1u) == 0)
		{
			initFlags = initFlags | 1u;
			isWin9x = (GetVersion() & 2147483648u) != 0u;
		}

		void* pfnThunk = (!isWin9x ? pfnNT : pfnWin9x);
		// The chosen function pointer is published with an interlocked exchange, so a concurrent
		// reader of the thunk sees either the old pointer or the new one.
		InterlockedExchangePointer(ppThunk, pfnThunk);
	}

	/// <summary>
	/// Zeroes the owner field at 0, the DSN field at 50 and the password field at 112, 50 bytes
	/// each, plus the int words at 108, 164, 168 and 172.
	/// </summary>
	public static unsafe MSSQLCon* Construct(MSSQLCon* @this)
	{
		memset((byte*)@this + 50, 0, 50u);
		memset(@this, 0, 50u);
		memset((byte*)@this + 112, 0, 50u);
		*(int*)((byte*)@this + 164) = 0;
		*(int*)((byte*)@this + 168) = 0;
		*(int*)((byte*)@this + 172) = 0;
		*(int*)((byte*)@this + 108) = 0;
		return @this;
	}

	/// <summary>
	/// These three setters copy with strcpy into 50-byte fields, so a value may hold at most 49
	/// characters plus its terminator. A null argument leaves the field unchanged.
	/// </summary>
	public static unsafe void SetDSN(MSSQLCon* @this, sbyte* dsn)
	{
		if (dsn != null)
			strcpy((sbyte*)@this + 50, dsn);
	}

	public static unsafe void SetDBOwner(MSSQLCon* @this, sbyte* dbOwn)
	{
		if (dbOwn != null)
			strcpy((sbyte*)@this, dbOwn);
	}

	public static unsafe void SetPassword(MSSQLCon* @this, sbyte* passwd)
	{
		if (passwd != null)
			strcpy((sbyte*)@this + 112, passwd);
	}

	/// <summary>
	/// XMLGen keeps its model and meta names in _bstr_t slots at offsets 4 and 8, assigned through
	/// the _bstr_t overload of op_Assign that takes narrow text.
	/// </summary>
	public static unsafe void SetModelName(XMLGen* @this, sbyte* ModName)
	{
		op_Assign((_bstr_t*)((byte*)@this + 4), ModName);
	}

	public static unsafe void SetMetaName(XMLGen* @this, sbyte* MoName)
	{
		op_Assign((_bstr_t*)((byte*)@this + 8), MoName);
	}

	/// <summary>
	/// MSASCon text fields are written by strcpy at fixed offsets: server 41, database 91, cube
	/// 141, model server 332, model DSN 412, model user 492, model password 572, meta DSN 652, meta
	/// user 732 and meta password 812. Each value must end before the next field begins. For
	/// example, a server name gets bytes 41 to 90, which is 50 bytes including its terminator.
	/// </summary>
	public static unsafe void SetServerName(MSASCon* @this, sbyte* svrName)
	{
		if (svrName != null)
			strcpy((sbyte*)@this + 41, svrName);
	}

	public static unsafe void SetDatabaseName(MSASCon* @this, sbyte* dbName)
	{
		if (dbName != null)
			strcpy((sbyte*)@this + 91, dbName);
	}

	public static unsafe void SetCubeName(MSASCon* @this, sbyte* cubeName)
	{
		if (cubeName != null)
			strcpy((sbyte*)@this + 141, cubeName);
	}

	/// <summary>
	/// An MSASCon keeps its DSN, owner and password in an embedded MSSQLCon at offset 904, so these
	/// setters forward to the MSSQLCon versions with the same null check.
	/// </summary>
	public static unsafe void SetDSN(MSASCon* @this, sbyte* dsn)
	{
		if (dsn != null)
			SetDSN((MSSQLCon*)((byte*)@this + 904), dsn);
	}

	public static unsafe void SetDBOwner(MSASCon* @this, sbyte* dbOwn)
	{
		if (dbOwn != null)
			SetDBOwner((MSSQLCon*)((byte*)@this + 904), dbOwn);
	}

	public static unsafe void SetPassword(MSASCon* @this, sbyte* passwd)
	{
		if (passwd != null)
			SetPassword((MSSQLCon*)((byte*)@this + 904), passwd);
	}

	/// <summary>
	/// Model and meta names go to the embedded XMLGen at offset 1080. Unlike the XMLGen setters,
	/// these skip a null argument.
	/// </summary>
	public static unsafe void SetModelName(MSASCon* @this, sbyte* ModName)
	{
		if (ModName != null)
			SetModelName((XMLGen*)((byte*)@this + 1080), ModName);
	}

	public static unsafe void SetMetaName(MSASCon* @this, sbyte* MetaName)
	{
		if (MetaName != null)
			SetMetaName((XMLGen*)((byte*)@this + 1080), MetaName);
	}

	public static unsafe void SetModelDSN(MSASCon* @this, sbyte* dsnName)
	{
		if (dsnName != null)
			strcpy((sbyte*)@this + 412, dsnName);
	}

	public static unsafe void SetModelUser(MSASCon* @this, sbyte* uid)
	{
		if (uid != null)
			strcpy((sbyte*)@this + 492, uid);
	}

	public static unsafe void SetModelPassword(MSASCon* @this, sbyte* pass)
	{
		if (pass != null)
			strcpy((sbyte*)@this + 572, pass);
	}

	public static unsafe void SetModelServer(MSASCon* @this, sbyte* server)
	{
		if (server != null)
			strcpy((sbyte*)@this + 332, server);
	}

	public static unsafe void SetMetaDSN(MSASCon* @this, sbyte* dsnName)
	{
		if (dsnName != null)
			strcpy((sbyte*)@this + 652, dsnName);
	}

	public static unsafe void SetMetaUser(MSASCon* @this, sbyte* uid)
	{
		if (uid != null)
			strcpy((sbyte*)@this + 732, uid);
	}

	public static unsafe void SetMetaPassword(MSASCon* @this, sbyte* pass)
	{
		if (pass != null)
			strcpy((sbyte*)@this + 812, pass);
	}

	public static unsafe void StringTrim(sbyte* temp)
	{
		// Trims in place: leading spaces are shifted off, and trailing spaces and line feeds (10)
		// are cut. Only code 32 counts as a leading blank, so a leading tab or line feed stops the
		// left trim.
		if (temp != null)
		{
			uint length = strlen(temp);
			int start = 0;
			if (*temp == 32)
			{
				// The leading scan stops one short of the end, so an all-space string keeps one
				// space, which the right trim then removes. For example, "   " scans to start 2,
				// shifts one space to index 0, and the trailing loop then empties it.
				while (temp[start] == 32 && (uint)start < length - 1u)
					start++;

				int i;
				for (i = 0; (uint)i < (uint)((int)length - start); i++)
					temp[i] = temp[start + i];
				temp[i] = 0;
			}

			length = strlen(temp);
			int end = (int)length - 1;
			// For example, " ab \n" becomes "ab \n" after the left shift, then this loop clears
			// the line feed and the space and stops at 'b', leaving "ab".
			while (end >= 0 && (temp[end] == 32 || temp[end] == 10))
			{
				temp[end] = 0;
				end--;
			}
		}
	}

	public static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* Construct(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe ATL.CComPtr_IUnknown* Construct(ATL.CComPtr_IUnknown* @this, IUnknown* lp)
	{
		Construct((ATL.CComPtrBase_IUnknown*)@this, lp);
		return @this;
	}

	public static unsafe ATL.CTempBuffer* Construct(ATL.CTempBuffer* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe void Destroy(ATL.CTempBuffer* @this)
	{
		// The first slot points either at the inline storage that begins at offset 4 or at a heap
		// block, and only a pointer that is not inline is freed.
		if (*(int*)@this != (int)((byte*)@this + 4))
			FreeHeap(@this);
	}

	public static unsafe sbyte* op_Implicit(ATL.CTempBuffer* @this)
	{
		return (sbyte*)*(int*)@this;
	}

	public static unsafe sbyte* Allocate(ATL.CTempBuffer* @this, uint nElements)
	{
		return AllocateBytes(@this, nElements);
	}

	/// <summary>
	/// CSimpleArray layout: the element pointer is at 0, the count at 4 and the allocated capacity
	/// at 8, and all three start at zero.
	/// </summary>
	public static unsafe ATL.CSimpleArray* Construct(ATL.CSimpleArray* @this)
	{
		*(int*)@this = 0;
		*(int*)((byte*)@this + 4) = 0;
		*(int*)((byte*)@this + 8) = 0;
		return @this;
	}

	public static unsafe void Destroy(ATL.CSimpleArray* @this)
	{
		RemoveAll(@this);
	}

	public static unsafe int GetSize(ATL.CSimpleArray* @this)
	{
		return *(int*)((byte*)@this + 4);
	}

	/// <summary>
	/// Only the element block is freed, with no per-element cleanup. Count and capacity return to
	/// zero, so the array can be filled again.
	/// </summary>
	public static unsafe void RemoveAll(ATL.CSimpleArray* @this)
	{
		if (*(int*)@this != 0)
		{
			free((void*)*(int*)@this);
			*(int*)@this = 0;
		}
		*(int*)((byte*)@this + 4) = 0;
		*(int*)((byte*)@this + 8) = 0;
	}

	/// <summary>
	/// The result pointer starts at the inline buffer at offset 4. Init moves it to a malloc block
	/// only when the text needs more than 128 bytes, and Destroy frees it only when it no longer
	/// points inline.
	/// </summary>
	public static unsafe ATL.CW2AEX* Construct(ATL.CW2AEX* @this, ushort* psz)
	{
		*(int*)@this = (int)((byte*)@this + 4);
		Init(@this, psz, _AtlGetConversionACP());
		return @this;
	}

	public static unsafe void Destroy(ATL.CW2AEX* @this)
	{
		if (*(int*)@this != (int)((byte*)@this + 4))
			free((void*)*(int*)@this);
	}

	public static unsafe sbyte* op_Implicit(ATL.CW2AEX* @this)
	{
		return (sbyte*)*(int*)@this;
	}

	public static unsafe ATL.CStringT* Construct(ATL.CStringT* @this)
	{
		Construct((ATL.CSimpleStringT*)@this, GetDefaultManager());
		return @this;
	}

	public static unsafe void Destroy(ATL.CStringT* @this)
	{
		Destroy((ATL.CSimpleStringT*)@this);
	}

	public static unsafe _ServerPtr* Construct(_ServerPtr* @this, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
	{
		*(int*)@this = 0;
		int hr = CreateInstance(@this, clsid, pOuter, dwClsContext);
		if (hr < 0 && hr != -2147467262)
			_com_issue_error(hr);
		return @this;
	}

	public static unsafe void Destroy(_ServerPtr* @this)
	{
		Release(@this);
	}

	public static unsafe _DatabasePtr* Construct(_DatabasePtr* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe void Destroy(_DatabasePtr* @this)
	{
		Release(@this);
	}

	public static unsafe _CubePtr* Construct(_CubePtr* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe void Destroy(_CubePtr* @this)
	{
		Release(@this);
	}

	public static unsafe _OlapCollectionPtr* Construct(_OlapCollectionPtr* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe void Destroy(_OlapCollectionPtr* @this)
	{
		Release(@this);
	}

	public static unsafe void FreeHeap(ATL.CTempBuffer* @this)
	{
		Free((void*)*(int*)@this);
	}

	public static unsafe void Init(ATL.CW2AEX* @this, ushort* psz, uint nCodePage)
	{
		// A null source sets the result to null, not to an empty string.
		if (psz == null)
		{
			*(int*)@this = 0;
		}
		else
		{
			// Each UTF-16 unit, terminator included, gets two output bytes. For example, "abc"
			// gives length 4 and size 8, which fits the 128-byte inline buffer, while 64
			// characters need 130 bytes and go to the heap.
			int length = lstrlenW(psz) + 1;
			int size = length * 2;
			if (size > 128)
			{
				*(int*)@this = (int)malloc((uint)size);
				if (*(int*)@this == 0)
					AtlThrow(-2147024882);
			}
			// WideCharToMultiByte returns zero on failure, and that is thrown as an HRESULT built
			// from GetLastError.
			if (WideCharToMultiByte(nCodePage, 0u, psz, length, (sbyte*)*(int*)@this, size, null, null) == 0)
				AtlThrowLastWin32();
		}
	}

	/// <summary>
	/// Releases the CStringData header found 16 bytes before the character pointer.
	/// </summary>
	public static unsafe void Destroy(ATL.CSimpleStringT* @this)
	{
		ATL.CStringData* pData = GetData(@this);
		Release(pData);
	}

	/// <summary>
	/// A buffer node's payload starts 8 bytes past the node's address.
	/// </summary>
	public static unsafe void* GetData(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode* @this)
	{
		return (byte*)@this + 8;
	}

	/// <summary>
	/// An allocation failure is thrown as E_OUTOFMEMORY, so a normal return always leaves a
	/// non-null heap pointer in the first slot.
	/// </summary>
	public static unsafe void AllocateHeap(ATL.CTempBuffer* @this, uint nBytes)
	{
		sbyte* buffer = (sbyte*)Allocate(nBytes);
		if (buffer == null)
			AtlThrow(-2147024882);
		*(int*)@this = (int)buffer;
	}

	public static unsafe void Attach(ATL.CSimpleStringT* @this, ATL.CStringData* pData)
	{
		*(int*)@this = (int)Data(pData);
	}

	/// <summary>
	/// The string object stores a pointer to its characters rather than to its header, so the
	/// header is recovered by stepping back 16 bytes.
	/// </summary>
	public static unsafe ATL.CStringData* GetData(ATL.CSimpleStringT* @this)
	{
		return (ATL.CStringData*)(*(int*)@this - 16);
	}

	public static unsafe _GUID* GetServerIID()
	{
		return IID__Server();
	}

	/// <summary>
	/// Self-assignment is skipped because Free would drop the reference and zero the shared slot
	/// before it could be copied, leaving both sides empty.
	/// </summary>
	public static unsafe _bstr_t* op_Assign(_bstr_t* @this, _bstr_t* s)
	{
		if (@this != s)
		{
			Free(@this);
			*(int*)@this = *(int*)s;
			AddRef(@this);
		}
		return @this;
	}

	/// <summary>
	/// Returns the BSTR inside the shared Data_t without copying it. The pointer stays valid only
	/// while some _bstr_t still references that Data_t, and an empty _bstr_t gives null.
	/// </summary>
	public static unsafe ushort* op_Implicit(_bstr_t* @this)
	{
		if (*(int*)@this != 0)
			return *GetWString((_bstr_t.Data_t*)*(int*)@this);
		return null;
	}

	public static unsafe ushort* op_ImplicitNonConst(_bstr_t* @this)
	{
		if (*(int*)@this != 0)
			return *GetWString((_bstr_t.Data_t*)*(int*)@this);
		return null;
	}

	/// <summary>
	/// A null result from SysAllocString is an error only for a non-null source. A null source
	/// produces a Data_t that holds a null BSTR.
	/// </summary>
	public static unsafe _bstr_t.Data_t* Construct(_bstr_t.Data_t* @this, ushort* s)
	{
		*(int*)((byte*)@this + 4) = 0;
		*(int*)((byte*)@this + 8) = 1;
		*(int*)@this = (int)SysAllocString(s);
		if (*(int*)@this == 0 && s != null)
			_com_issue_error(-2147024882);
		return @this;
	}

	/// <summary>
	/// With fCopy the BSTR is duplicated byte for byte using its stored byte length, so embedded
	/// NULs survive. Without fCopy the Data_t adopts bstr itself, and Free later passes it to
	/// SysFreeString.
	/// </summary>
	public static unsafe _bstr_t.Data_t* Construct(_bstr_t.Data_t* @this, ushort* bstr, bool fCopy)
	{
		*(int*)((byte*)@this + 4) = 0;
		*(int*)((byte*)@this + 8) = 1;
		if (fCopy && bstr != null)
		{
			*(int*)@this = (int)SysAllocStringByteLen((sbyte*)bstr, SysStringByteLen(bstr));
			if (*(int*)@this == 0)
				_com_issue_error(-2147024882);
		}
		else
		{
			*(int*)@this = (int)bstr;
		}
		return @this;
	}

	/// <summary>
	/// The BSTR slot is at offset 0, so the Data_t pointer doubles as a pointer to that slot.
	/// </summary>
	public static unsafe ushort** GetWString(_bstr_t.Data_t* @this)
	{
		return (ushort**)@this;
	}

	/// <summary>
	/// Without fCopy, the 16 bytes are moved and the source's vt is reset to VT_EMPTY. The source
	/// then owns nothing VariantClear would free, so the two variants never share ownership.
	/// </summary>
	public static unsafe _variant_t* Construct(_variant_t* @this, tagVARIANT* varSrc, bool fCopy)
	{
		if (fCopy)
		{
			VariantInit((tagVARIANT*)@this);
			CheckError(VariantCopy((tagVARIANT*)@this, varSrc));
		}
		else
		{
			memcpy(@this, varSrc, 16u);
			*(short*)varSrc = 0;
		}
		return @this;
	}

	public static unsafe _variant_t* Construct(_variant_t* @this, short sSrc, ushort vtSrc)
	{
		// Only VT_I2 (2) and VT_BOOL (11) are accepted. Any other type raises E_INVALIDARG and
		// returns the variant untouched.
		if (vtSrc != 2 && vtSrc != 11)
		{
			_com_issue_error(-2147024809);
			return @this;
		}

		// For VT_BOOL, any nonzero short becomes -1 (VARIANT_TRUE) at the data offset. For
		// example, 5 becomes -1 and 0 stays 0.
		if (vtSrc == 11)
		{
			*(short*)@this = 11;
			*(short*)((byte*)@this + 8) = (short)(sSrc == 0 ? 0 : -1);
		}
		else
		{
			*(short*)@this = 2;
			*(short*)((byte*)@this + 8) = sSrc;
		}
		return @this;
	}

	/// <summary>
	/// Stored as vt 22 (VT_INT), with the value at offset 8, where VARIANT data begins after its
	/// 8-byte header.
	/// </summary>
	public static unsafe _variant_t* Construct(_variant_t* @this, int iSrc)
	{
		*(short*)@this = 22;
		*(int*)((byte*)@this + 8) = iSrc;
		return @this;
	}

	/// <summary>
	/// A failing VariantClear raises an exception from this destroy path.
	/// </summary>
	public static unsafe void Destroy(_variant_t* @this)
	{
		CheckError(VariantClear((tagVARIANT*)@this));
	}

	/// <summary>
	/// Returns 1 only for a non-null pointer that IsBadStringPtrA accepts for up to nMaxLength
	/// bytes, and 0 otherwise.
	/// </summary>
	public static unsafe int AtlIsValidString(sbyte* psz, uint nMaxLength)
	{
		return psz != null && IsBadStringPtrA(psz, nMaxLength) == 0 ? 1 : 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IsLocked(ATL.CStringData* @this)
	{
		// These two checks read the word at offset 12 of CStringData: a negative value counts as
		// locked, and a value above 1 counts as shared.
		return *(int*)((byte*)@this + 12) < 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IsShared(ATL.CStringData* @this)
	{
		return *(int*)((byte*)@this + 12) > 1;
	}

	/// <summary>
	/// Returns a pointer into the record, not a copy, so writes through it change the stored
	/// password.
	/// </summary>
	public static unsafe sbyte* GetPassword(MSSQLCon* @this)
	{
		return (sbyte*)@this + 112;
	}

	public static unsafe int GetPrecisionAndScale(MSASCon* @this, short ColType, int* cScale, short* cPrecision)
	{
		// Column types fall into three precision and scale pairs: 15/0, 25/6 and 16/3. A type not
		// listed leaves both outputs untouched, so callers must preset them. The result is 0 in
		// every case.
		switch (ColType)
		{
			case 2:
			case 3:
			case 4:
			case 6:
			case 16:
			case 17:
			case 18:
			case 19:
			case 20:
			case 21:
			case 131:
				*cPrecision = 15;
				*cScale = 0;
				break;
			case 5:
			case 14:
				*cPrecision = 25;
				*cScale = 6;
				break;
			case 7:
			case 133:
			case 134:
			case 135:
				*cPrecision = 16;
				*cScale = 3;
				break;
		}
		return 0;
	}

	public static unsafe int AddTypeNode(MSASCon* @this, MsasViewInfo* pView, TypeNode* ptr)
	{
		// Appends ptr to the view's TypeNode list. The list head is at offset 244 of MsasViewInfo,
		// nodes are matched by the string at offset 4 and they are linked through offset 192. An
		// empty list simply takes ptr as its head.
		TypeNode* previous = null;
		if (*(int*)((byte*)pView + 244) == 0)
		{
			*(int*)((byte*)pView + 244) = (int)ptr;
		}
		else
		{
			TypeNode* node = (TypeNode*)*(int*)((byte*)pView + 244);
			while (node != null)
			{
				// On a name match, the value -999 at offset 176 marks the existing node as
				// replaceable: it is unlinked and deleted, and the walk continues. Any other value
				// keeps the existing node and deletes ptr instead, so ptr ends up either linked or
				// deleted and the caller no longer owns it.
				if (strcmp((sbyte*)node + 4, (sbyte*)ptr + 4) == 0)
				{
					if (*(int*)((byte*)node + 176) == -999)
					{
						if (previous != null)
						{
							*(int*)((byte*)previous + 192) = *(int*)((byte*)node + 192);
							delete(node);
							node = (TypeNode*)*(int*)((byte*)previous + 192);
							// When the removed node was the last one, ptr takes its place at the
							// end and the method returns.
							if (node == null)
							{
								*(int*)((byte*)previous + 192) = (int)ptr;
								return 0;
							}
						}
						else
						{
							*(int*)((byte*)pView + 244) = *(int*)((byte*)node + 192);
							delete(node);
							node = (TypeNode*)*(int*)((byte*)pView + 244);
							if (node == null)
							{
								*(int*)((byte*)pView + 244) = (int)ptr;
								return 0;
							}
						}
					}
					else
					{
						delete(ptr);
						return 0;
					}
				}
				previous = node;
				node = (TypeNode*)*(int*)((byte*)node + 192);
			}
			*(int*)((byte*)previous + 192) = (int)ptr;
		}
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool GetViewName(MSASCon* @this, sbyte* pSourceTable, sbyte* pViewName)
	{
		// Clears 80 bytes of pViewName, so the caller must supply at least that much. If the
		// method returns false, the buffer stays all zeros.
		memset(pViewName, 0, 80);
		Mappings* mapping = (Mappings*)*(int*)((byte*)@this + 900);
		if (strcmp(pSourceTable, (sbyte*)@this + 191) == 0)
		{
			strcpy(pViewName, (sbyte*)@this + 191);
			return true;
		}

		// The table named at offset 191 of MSASCon maps to itself. Other names are looked up in
		// the Mappings list at offset 900, where each entry holds the source name at 0, the view
		// name at 80 and the next pointer at 160.
		while (mapping != null)
		{
			if (strcmp((sbyte*)mapping, pSourceTable) == 0)
			{
				strcpy(pViewName, (sbyte*)mapping + 80);
				return true;
			}
			mapping = (Mappings*)*(int*)((byte*)mapping + 160);
		}
		return false;
	}

	public static unsafe ATL.CStringT* Construct(ATL.CStringT* @this, ATL.CStringT* strSrc)
	{
		Construct((ATL.CSimpleStringT*)@this, (ATL.CSimpleStringT*)strSrc);
		return @this;
	}

	public static unsafe ATL.CStringT* op_Assign(ATL.CStringT* @this, ATL.CStringT* strSrc)
	{
		op_Assign((ATL.CSimpleStringT*)@this, (ATL.CSimpleStringT*)strSrc);
		return @this;
	}

	public static unsafe ATL.CStringT* op_Assign(ATL.CStringT* @this, sbyte* pszSrc)
	{
		op_Assign((ATL.CSimpleStringT*)@this, pszSrc);
		return @this;
	}

	public static unsafe ATL.CStringT* op_AdditionAssignment(ATL.CStringT* @this, sbyte* pszSrc)
	{
		op_AdditionAssignment((ATL.CSimpleStringT*)@this, pszSrc);
		return @this;
	}

	/// <summary>
	/// Requesting a buffer of the current length forks a shared buffer into a private copy, so
	/// lowering the text cannot change other strings that share the data. SetLength then restores
	/// the length bookkeeping.
	/// </summary>
	public static unsafe ATL.CStringT* MakeLower(ATL.CStringT* @this)
	{
		int length = GetLength((ATL.CSimpleStringT*)@this);
		sbyte* buffer = GetBuffer((ATL.CSimpleStringT*)@this, length);
		StringLower(buffer);
		SetLength((ATL.CSimpleStringT*)@this, length);
		return @this;
	}

	/// <summary>
	/// The right side is trimmed first, then the left, with the same target set.
	/// </summary>
	public static unsafe ATL.CStringT* Trim(ATL.CStringT* @this, sbyte* pszTargets)
	{
		return TrimLeft(TrimRight(@this, pszTargets), pszTargets);
	}

	public static unsafe ushort* AllocSysString(ATL.CStringT* @this)
	{
		ushort* bstr = AllocSysString(GetString((ATL.CSimpleStringT*)@this), GetLength((ATL.CSimpleStringT*)@this));
		// A null BSTR is raised as a memory exception, so a normal return hands the caller a
		// non-null BSTR that it must free.
		if (bstr == null)
			ThrowMemoryException();
		return bstr;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool op_Inequality(ATL.CStringT* str1, sbyte* psz2)
	{
		return Compare(str1, psz2) != 0;
	}

	public static unsafe sbyte* op_Implicit(ATL.CSimpleStringT* @this)
	{
		return (sbyte*)*(int*)@this;
	}

	public static unsafe _Server* op_MemberSelection(_ServerPtr* @this)
	{
		// Dereferencing an empty smart pointer raises E_POINTER (0x80004003) instead of returning
		// null. The other interface-pointer accessors in this class follow the same rule.
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_Server*)*(int*)@this;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool op_Inequality(_ServerPtr* @this, int @null)
	{
		return !op_Equality(@this, @null);
	}

	public static unsafe _DatabasePtr* op_Assign(_DatabasePtr* @this, _variant_t* varSrc)
	{
		// E_NOINTERFACE (0x80004002) from the query is not raised, so assigning a variant that
		// lacks the interface returns quietly, and only a later dereference of a null slot raises.
		// The cube, dimension, level, command, measure and common overloads work the same way.
		int hr = QueryStdInterfaces(@this, varSrc);
		if (hr < 0 && hr != -2147467262)
			_com_issue_error(hr);
		return @this;
	}

	public static unsafe _Database* op_MemberSelection(_DatabasePtr* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_Database*)*(int*)@this;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool op_Equality(_DatabasePtr* @this, int @null)
	{
		// Comparison is allowed only against literal 0, and any other int raises E_POINTER. The
		// result tells whether the held interface slot is null.
		if (@null != 0)
			_com_issue_error(-2147467261);
		return *(int*)@this == 0;
	}

	public static unsafe _CubePtr* op_Assign(_CubePtr* @this, _variant_t* varSrc)
	{
		int hr = QueryStdInterfaces(@this, varSrc);
		if (hr < 0 && hr != -2147467262)
			_com_issue_error(hr);
		return @this;
	}

	public static unsafe _Cube* op_MemberSelection(_CubePtr* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_Cube*)*(int*)@this;
	}

	public static unsafe _OlapCollectionPtr* Construct(_OlapCollectionPtr* @this, _OlapCollection* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
	{
		*(int*)@this = (int)pInterface;
		// With fAddRef false the wrapper adopts a reference the caller already holds; with true it
		// adds its own.
		if (fAddRef)
			AddRef(@this);
		return @this;
	}

	public static unsafe _OlapCollection* op_MemberSelection(_OlapCollectionPtr* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_OlapCollection*)*(int*)@this;
	}

	public static unsafe _DimensionPtr* Construct(_DimensionPtr* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe _DimensionPtr* op_Assign(_DimensionPtr* @this, _variant_t* varSrc)
	{
		int hr = QueryStdInterfaces(@this, varSrc);
		if (hr < 0 && hr != -2147467262)
			_com_issue_error(hr);
		return @this;
	}

	public static unsafe void Destroy(_DimensionPtr* @this)
	{
		Release(@this);
	}

	public static unsafe _Dimension* op_MemberSelection(_DimensionPtr* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_Dimension*)*(int*)@this;
	}

	public static unsafe _LevelPtr* Construct(_LevelPtr* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe _LevelPtr* op_Assign(_LevelPtr* @this, _variant_t* varSrc)
	{
		int hr = QueryStdInterfaces(@this, varSrc);
		if (hr < 0 && hr != -2147467262)
			_com_issue_error(hr);
		return @this;
	}

	public static unsafe void Destroy(_LevelPtr* @this)
	{
		Release(@this);
	}

	public static unsafe _Level* op_MemberSelection(_LevelPtr* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_Level*)*(int*)@this;
	}

	public static unsafe _CommandPtr* Construct(_CommandPtr* @this, _variant_t* varSrc)
	{
		*(int*)@this = 0;
		int hr = QueryStdInterfaces(@this, varSrc);
		if (hr < 0 && hr != -2147467262)
			_com_issue_error(hr);
		return @this;
	}

	public static unsafe void Destroy(_CommandPtr* @this)
	{
		Release(@this);
	}

	public static unsafe _Command* op_MemberSelection(_CommandPtr* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_Command*)*(int*)@this;
	}

	public static unsafe _MeasurePtr* Construct(_MeasurePtr* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe _MeasurePtr* op_Assign(_MeasurePtr* @this, _variant_t* varSrc)
	{
		int hr = QueryStdInterfaces(@this, varSrc);
		if (hr < 0 && hr != -2147467262)
			_com_issue_error(hr);
		return @this;
	}

	public static unsafe void Destroy(_MeasurePtr* @this)
	{
		Release(@this);
	}

	public static unsafe _Measure* op_MemberSelection(_MeasurePtr* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_Measure*)*(int*)@this;
	}

	public static unsafe _ICommonPtr* Construct(_ICommonPtr* @this, _variant_t* varSrc)
	{
		*(int*)@this = 0;
		int hr = QueryStdInterfaces(@this, varSrc);
		if (hr < 0 && hr != -2147467262)
			_com_issue_error(hr);
		return @this;
	}

	public static unsafe void Destroy(_ICommonPtr* @this)
	{
		Release(@this);
	}

	public static unsafe _ICommon* op_MemberSelection(_ICommonPtr* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_ICommon*)*(int*)@this;
	}

	public static unsafe ATL.CStringT* Construct(ATL.CStringT* @this, ATL.IAtlStringMgr* pStringMgr)
	{
		Construct((ATL.CSimpleStringT*)@this, pStringMgr);
		return @this;
	}

	public static unsafe ATL.CStringT* TrimRight(ATL.CStringT* @this, sbyte* pszTargets)
	{
		if (pszTargets == null || *pszTargets == 0)
			return @this;

		// last marks the start of the current run of target characters, and any other character
		// resets it, so at the end it points only at the trailing run. For example, "ab  c  " with
		// target " " ends with last at index 5 and truncates the string to length 5, giving "ab
		// c". CharNext steps over multibyte characters as single units.
		sbyte* last = null;
		sbyte* current = GetString((ATL.CSimpleStringT*)@this);
		while (*current != 0)
		{
			if (StringFindChar(pszTargets, *current) != null)
			{
				if (last == null)
					last = current;
			}
			else
			{
				last = null;
			}
			current = CharNext(current);
		}
		if (last != null)
		{
			int length = (int)(last - GetString((ATL.CSimpleStringT*)@this));
			Truncate((ATL.CSimpleStringT*)@this, length);
		}
		return @this;
	}

	public static unsafe ATL.CStringT* TrimLeft(ATL.CStringT* @this, sbyte* pszTargets)
	{
		if (pszTargets == null || *pszTargets == 0)
			return @this;

		sbyte* current = GetString((ATL.CSimpleStringT*)@this);
		while (*current != 0 && StringFindChar(pszTargets, *current) != null)
			current = CharNext(current);

		// Runs only when something was skipped. GetBuffer may fork or reallocate the data, so the
		// source is rebuilt from the offset into the new buffer before memmove shifts the rest
		// down along with its terminator (length + 1).
		if (current != GetString((ATL.CSimpleStringT*)@this))
		{
			int offset = (int)(current - GetString((ATL.CSimpleStringT*)@this));
			sbyte* buffer = GetBuffer((ATL.CSimpleStringT*)@this, GetLength((ATL.CSimpleStringT*)@this));
			current = buffer + offset;
			int length = GetLength((ATL.CSimpleStringT*)@this) - offset;
			memmove(buffer, current, (uint)(length + 1));
			SetLength((ATL.CSimpleStringT*)@this, length);
		}
		return @this;
	}

	public static unsafe ATL.CSimpleStringT* Construct(ATL.CSimpleStringT* @this, ATL.CSimpleStringT* strSrc)
	{
		// Copy construction shares the source's CStringData through AddRef instead of copying the
		// characters.
		ATL.CStringData* pData = GetData(strSrc);
		ATL.CStringData* pNewData = AddRef(pData);
		Attach(@this, pNewData);
		return @this;
	}

	public static unsafe ATL.CSimpleStringT* op_Assign(ATL.CSimpleStringT* @this, ATL.CSimpleStringT* strSrc)
	{
		ATL.CStringData* pSrcData = GetData(strSrc);
		ATL.CStringData* pOldData = GetData(@this);
		if (pSrcData != pOldData)
		{
			// Sharing is used only when the old data is not locked and the first words of both
			// headers match. Otherwise the characters are copied into this string's own buffer.
			if (IsLocked(pOldData) || *(int*)pSrcData != *(int*)pOldData)
			{
				SetString(@this, GetString(strSrc), GetLength(strSrc));
			}
			else
			{
				ATL.CStringData* pNewData = AddRef(pSrcData);
				Release(pOldData);
				Attach(@this, pNewData);
			}
		}
		return @this;
	}

	public static unsafe ATL.CSimpleStringT* op_Assign(ATL.CSimpleStringT* @this, sbyte* pszSrc)
	{
		SetString(@this, pszSrc);
		return @this;
	}

	public static unsafe ATL.CSimpleStringT* op_AdditionAssignment(ATL.CSimpleStringT* @this, sbyte* pszSrc)
	{
		Append(@this, pszSrc);
		return @this;
	}

	public static unsafe sbyte* GetBuffer(ATL.CSimpleStringT* @this, int nMinBufferLength)
	{
		return PrepareWrite(@this, nMinBufferLength);
	}

	/// <summary>
	/// The length is the word at offset 4 of the header, which is the same field that PrepareWrite2
	/// reads.
	/// </summary>
	public static unsafe int GetLength(ATL.CSimpleStringT* @this)
	{
		return *(int*)((byte*)GetData(@this) + 4);
	}

	public static unsafe sbyte* GetString(ATL.CSimpleStringT* @this)
	{
		return (sbyte*)*(int*)@this;
	}

	public static void ThrowMemoryException()
	{
		AtlThrow(-2147024882);
	}

	public static unsafe int StringCompare(sbyte* pszA, sbyte* pszB)
	{
		return _mbscmp((byte*)pszA, (byte*)pszB);
	}

	public static unsafe sbyte* StringFindString(sbyte* pszBlock, sbyte* pszMatch)
	{
		return (sbyte*)_mbsstr((byte*)pszBlock, (byte*)pszMatch);
	}

	public static unsafe sbyte* StringFindStringNonConst(sbyte* pszBlock, sbyte* pszMatch)
	{
		return StringFindString(pszBlock, pszMatch);
	}

	public static unsafe sbyte* StringScanSet(sbyte* pszBlock, sbyte* pszMatch)
	{
		return (sbyte*)_mbspbrk((byte*)pszBlock, (byte*)pszMatch);
	}

	public static unsafe int StringSpanIncluding(sbyte* pszBlock, sbyte* pszSet)
	{
		return (int)_mbsspn((byte*)pszBlock, (byte*)pszSet);
	}

	public static unsafe int StringSpanExcluding(sbyte* pszBlock, sbyte* pszSet)
	{
		return (int)_mbscspn((byte*)pszBlock, (byte*)pszSet);
	}

	public static unsafe sbyte* StringLower(sbyte* psz)
	{
		return (sbyte*)_mbslwr((byte*)psz);
	}

	public static unsafe ushort* AllocSysString(sbyte* pchData, int nDataLength)
	{
		// Converts in two passes. The first call, with a null buffer, only measures the UTF-16
		// length, and the second fills a BSTR of exactly that length. nDataLength excludes the
		// terminator, so no NUL is converted, and SysAllocStringLen adds one itself.
		int num = MultiByteToWideChar(_AtlGetConversionACP(), 0, pchData, nDataLength, null, 0);
		ushort* wsSwapped = SysAllocStringLen(null, (uint)num);
		if (wsSwapped != null)
		{
			MultiByteToWideChar(_AtlGetConversionACP(), 0, pchData, nDataLength, wsSwapped, num);
		}
		return wsSwapped;
	}

	public static unsafe int SafeStringLen(sbyte* psz)
	{
		if (psz != null)
		{
			return (int)strlen(psz);
		}
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool op_Equality(_ServerPtr* @this, int @null)
	{
		if (@null != 0)
			_com_issue_error(-2147467261);
		return *(int*)@this == 0;
	}

	public static unsafe ATL.CStringT* Construct(ATL.CStringT* @this, sbyte* pch, int nLength, ATL.IAtlStringMgr* pStringMgr)
	{
		Construct((ATL.CSimpleStringT*)@this, pch, nLength, pStringMgr);
		return @this;
	}

	public static unsafe void Append(ATL.CSimpleStringT* @this, sbyte* pszSrc)
	{
		Append(@this, pszSrc, StringLength(pszSrc));
	}

	public static unsafe void SetString(ATL.CSimpleStringT* @this, sbyte* pszSrc)
	{
		SetString(@this, pszSrc, StringLength(pszSrc));
	}

	public static unsafe void SetString(ATL.CSimpleStringT* @this, sbyte* pszSrc, int nLength)
	{
		// A zero length empties the string even when pszSrc is null. A null source with a nonzero
		// length raises E_INVALIDARG.
		if (nLength == 0)
		{
			Empty(@this);
		}
		else
		{
			if (pszSrc == null)
				AtlThrow(-2147024809);

			uint oldLength = (uint)GetLength(@this);
			// pszSrc may point into this string's own buffer. The unsigned offset is at most the
			// old length only in that case, because a pointer before the buffer wraps to a huge
			// value. Since GetBuffer may move the data, the source is then taken from the new
			// buffer and copied with memmove.
			uint offset = (uint)(int)(pszSrc - GetString(@this));
			sbyte* buffer = GetBuffer(@this, nLength);
			if (offset <= oldLength)
				CopyCharsOverlapped(buffer, buffer + (int)offset, nLength);
			else
				CopyChars(buffer, pszSrc, nLength);
			SetLength(@this, nLength);
		}
	}

	public static unsafe sbyte* PrepareWrite(ATL.CSimpleStringT* @this, int nLength)
	{
		ATL.CStringData* pData = GetData(@this);
		// Folds two checks into one sign test. shared goes negative when the word at offset 12
		// exceeds 1, shortfall goes negative when the capacity at offset 8 is below nLength, and
		// an OR of two ints is negative if either one is. For example, count 1, capacity 20 and
		// nLength 30 give 0 | -10, which is below zero, so PrepareWrite2 runs.
		int shared = 1 - *(int*)((byte*)pData + 12);
		int shortfall = *(int*)((byte*)pData + 8) - nLength;
		if ((shared | shortfall) < 0)
		{
			PrepareWrite2(@this, nLength);
		}
		return (sbyte*)*(int*)@this;
	}

	public static unsafe sbyte* CharNext(sbyte* p)
	{
		return (sbyte*)_mbsinc((byte*)p);
	}

	public static unsafe sbyte* StringFindChar(sbyte* pszBlock, sbyte chMatch)
	{
		return (sbyte*)_mbschr((byte*)pszBlock, (byte)chMatch);
	}

	public static unsafe void Append(ATL.CSimpleStringT* @this, sbyte* pszSrc, int nLength)
	{
		// As in SetString, a source inside the current buffer is re-based after GetBuffer, which
		// may reallocate. The copy lands after the old characters, and SetLength records the
		// combined length.
		uint offset = (uint)(int)(pszSrc - GetString(@this));
		uint oldLength = (uint)GetLength(@this);
		int newLength = (int)oldLength + nLength;
		sbyte* buffer = GetBuffer(@this, newLength);
		if (offset <= oldLength)
			pszSrc = buffer + (int)offset;
		CopyChars(buffer + (int)oldLength, pszSrc, nLength);
		SetLength(@this, newLength);
	}

	public static unsafe void CopyChars(sbyte* pchDest, sbyte* pchSrc, int nChars)
	{
		memcpy(pchDest, pchSrc, (uint)nChars);
	}

	public static unsafe void CopyCharsOverlapped(sbyte* pchDest, sbyte* pchSrc, int nChars)
	{
		memmove(pchDest, pchSrc, (uint)nChars);
	}

	public static unsafe int StringLength(sbyte* psz)
	{
		if (psz != null)
		{
			return (int)strlen(psz);
		}
		return 0;
	}

	public static unsafe void PrepareWrite2(ATL.CSimpleStringT* @this, int nLength)
	{
		ATL.CStringData* pData = GetData(@this);
		// Never shrinks: a request below the current length at offset 4 is raised to that length.
		if (*(int*)((byte*)pData + 4) > nLength)
		{
			nLength = *(int*)((byte*)pData + 4);
		}
		// A shared buffer is forked into a private copy of at least nLength, whatever its
		// capacity.
		if (IsShared(pData))
		{
			Fork(@this, nLength);
		}
		else
		{
			if (*(int*)((byte*)pData + 8) < nLength)
			{
				// Capacity doubles up to 1024 and grows by 1024 beyond that, but never ends below
				// the request. For example, capacity 100 asked for 150 becomes 200, and capacity
				// 2000 asked for 5000 becomes 5000.
				int nNewLength = *(int*)((byte*)pData + 8);
				if (nNewLength > 1024)
				{
					nNewLength += 1024;
				}
				else
				{
					nNewLength *= 2;
				}
				if (nNewLength < nLength)
				{
					nNewLength = nLength;
				}
				Reallocate(@this, nNewLength);
			}
		}
	}

	public static unsafe _OlapCollectionPtr* op_Assign(_OlapCollectionPtr* @this, _OlapCollectionPtr* cp)
	{
		return op_Assign(@this, (_OlapCollection*)*(int*)cp);
	}

	public static unsafe ATL.CStringT* op_Assign(ATL.CStringT* @this, ushort* pszSrc)
	{
		int length;
		// A null source, or one that measures zero or fewer narrow bytes, empties the string
		// instead of converting.
		if (pszSrc != null)
			length = GetBaseTypeLength(pszSrc);
		else
			length = 0;

		if (length > 0)
		{
			sbyte* buffer = GetBuffer((ATL.CSimpleStringT*)@this, length);
			ConvertToBaseType(buffer, length, pszSrc, -1);
			SetLength((ATL.CSimpleStringT*)@this, length);
		}
		else
		{
			Empty((ATL.CSimpleStringT*)@this);
		}
		return @this;
	}

	public static unsafe _GUID* GetDatabaseIID()
	{
		return IID__Database();
	}

	public static unsafe void Attach(_DatabasePtr* @this, _Database* pInterface)
	{
		// Release is called on the wrapper first, then pInterface is stored with no reference
		// added, so the wrapper takes over the caller's reference. The other Attach overloads
		// follow the same order.
		Release(@this);
		*(int*)@this = (int)pInterface;
	}

	public static unsafe _GUID* GetCubeIID()
	{
		return IID__Cube();
	}

	public static unsafe void Attach(_CubePtr* @this, _Cube* pInterface)
	{
		Release(@this);
		*(int*)@this = (int)pInterface;
	}

	public static unsafe _GUID* GetDimensionIID()
	{
		return IID__Dimension();
	}

	public static unsafe void Attach(_DimensionPtr* @this, _Dimension* pInterface)
	{
		Release(@this);
		*(int*)@this = (int)pInterface;
	}

	public static unsafe _GUID* GetLevelIID()
	{
		return IID__Level();
	}

	public static unsafe void Attach(_LevelPtr* @this, _Level* pInterface)
	{
		Release(@this);
		*(int*)@this = (int)pInterface;
	}

	public static unsafe _GUID* GetCommandIID()
	{
		return IID__Command();
	}

	public static unsafe void Attach(_CommandPtr* @this, _Command* pInterface)
	{
		Release(@this);
		*(int*)@this = (int)pInterface;
	}

	public static unsafe _GUID* GetMeasureIID()
	{
		return IID__Measure();
	}

	public static unsafe void Attach(_MeasurePtr* @this, _Measure* pInterface)
	{
		Release(@this);
		*(int*)@this = (int)pInterface;
	}

	public static unsafe _GUID* GetICommonIID()
	{
		return IID__ICommon();
	}

	public static unsafe void Attach(_ICommonPtr* @this, _ICommon* pInterface)
	{
		Release(@this);
		*(int*)@this = (int)pInterface;
	}

	/// <summary>
	/// With source length -1 the measured count includes the terminating NUL, hence the minus 1.
	/// For example, "abc" measures 4 and returns 3, while a failed measurement returns 0 and yields
	/// -1.
	/// </summary>
	public static unsafe int GetBaseTypeLength(ushort* pszSource)
	{
		return WideCharToMultiByte(_AtlGetConversionACP(), 0, pszSource, -1, null, 0, null, null) - 1;
	}

	public static unsafe void ConvertToBaseType(sbyte* pszDest, int nDestLength, ushort* pszSrc, int nSrcLength)
	{
		WideCharToMultiByte(_AtlGetConversionACP(), 0, pszSrc, nSrcLength, pszDest, nDestLength, null, null);
	}

	public static unsafe int GetTableIndex(MSSQLCon* @this, sbyte* TableName)
	{
		// Returns the index already stored for TableName. Otherwise it appends an 88-byte
		// CacheMapping, with the name at 0, the index at 80 and the next pointer at 84, whose
		// index is one past the last node's. For example, a list holding 0 and 1 gives the new
		// table 2, and an empty list gives 0.
		int index = -1;
		CacheMapping* mapping = (CacheMapping*)*(int*)((byte*)@this + 104);
		while (mapping != null)
		{
			index = *(int*)((byte*)mapping + 80);
			if (strcmp((sbyte*)mapping, TableName) == 0)
				return index;
			mapping = (CacheMapping*)*(int*)((byte*)mapping + 84);
		}

		index = index + 1;
		CacheMapping* newMapping = (CacheMapping*)@new(88u);
		// TableName must fit the 80-byte name field, terminator included.
		strcpy((sbyte*)newMapping, TableName);
		*(int*)((byte*)newMapping + 80) = index;
		*(int*)((byte*)newMapping + 84) = 0;

		// The list is walked again to find the tail, so both lookup and insert take time that
		// grows with the number of tables.
		mapping = (CacheMapping*)*(int*)((byte*)@this + 104);
		if (mapping != null)
		{
			while (*(int*)((byte*)mapping + 84) != 0)
				mapping = (CacheMapping*)*(int*)((byte*)mapping + 84);
			*(int*)((byte*)mapping + 84) = (int)newMapping;
		}
		else
		{
			*(int*)((byte*)@this + 104) = (int)newMapping;
		}
		return index;
	}

	public static unsafe uint Length(_bstr_t* @this)
	{
		if (*(int*)@this != 0)
		{
			return Length((_bstr_t.Data_t*)*(int*)@this);
		}
		return 0;
	}

	public static unsafe _bstr_t.Data_t* Construct(_bstr_t.Data_t* @this, _bstr_t* s1, _bstr_t* s2)
	{
		*(int*)((byte*)@this + 4) = 0;
		*(int*)((byte*)@this + 8) = 1;
		// Builds one BSTR from both strings, allocating twice the sum of their unit counts in
		// bytes. Each copy includes its terminator, so the second copy overwrites the first
		// string's NUL. For example, "ab" and "cde" allocate 10 bytes, copy 6 bytes at byte 0 and
		// then 8 bytes at byte 4. A null piece is skipped.
		uint length1 = Length(s1);
		uint length2 = Length(s2);
		*(int*)@this = (int)SysAllocStringByteLen(null, (length1 + length2) * 2u);
		if (*(int*)@this == 0)
		{
			_com_issue_error(-2147024882);
		}
		else
		{
			ushort* str1 = op_Implicit(s1);
			if (str1 != null)
				memcpy((void*)*(int*)@this, str1, (length1 + 1u) * 2u);

			ushort* str2 = op_Implicit(s2);
			if (str2 != null)
				memcpy((void*)(*(int*)@this + (int)(length1 * 2u)), str2, (length2 + 1u) * 2u);
		}
		return @this;
	}

	/// <summary>
	/// SysStringLen counts UTF-16 units, not bytes, and an empty Data_t counts as 0.
	/// </summary>
	public static unsafe uint Length(_bstr_t.Data_t* @this)
	{
		if (*(int*)@this != 0)
		{
			return SysStringLen((ushort*)*(int*)@this);
		}
		return 0;
	}

	public static unsafe int Generate(XMLGen* @this, MSASInfo* sMsasInfo, MsasJoinInfo* sMsasJoins, int cDims, sbyte* szDSN, sbyte* szUID)
	{
		WriteHeader(@this, false, szDSN, szUID);
		WriteFactTable(@this, sMsasInfo);
		// sMsasInfo is an array of 92-byte records, with record 0 for the fact table. The int at
		// offset 88 of each record sets its role: positive records are written as tables here,
		// zero or positive ones become logical tables below, and negative ones name a parent
		// record.
		for (int i = 1; i <= cDims; i++)
		{
			if (*(int*)((byte*)sMsasInfo + i * 92 + 88) > 0)
				WriteTable(@this, (MSASInfo*)((byte*)sMsasInfo + i * 92));
		}
		// The measures count comes from offset 80 of the fact-table record.
		WriteMeasures(@this, *(int*)((byte*)sMsasInfo + 80));
		WriteJoins(@this, sMsasJoins, sMsasInfo, cDims, szUID);
		WriteFooter(@this);
		WriteHeader(@this, true, szDSN, szUID);
		for (int j = 0; j <= cDims; j++)
		{
			if (*(int*)((byte*)sMsasInfo + j * 92 + 88) >= 0)
				WriteLogicalTable(@this, (MSASInfo*)((byte*)sMsasInfo + j * 92));
		}
		for (int i = 0; i <= cDims; i++)
		{
			if (*(int*)((byte*)sMsasInfo + i * 92 + 88) < 0)
			{
				// A value of -k makes record k the parent passed to WriteDimension, with record
				// i's own start passed as its text. For example, -2 at record 3 uses record 2 as
				// the parent.
				int parent = -*(int*)((byte*)sMsasInfo + i * 92 + 88);
				WriteDimension(@this, (MSASInfo*)((byte*)sMsasInfo + parent * 92), (sbyte*)((byte*)sMsasInfo + i * 92), i);
			}
		}
		WriteTablesEnd(@this);
		WriteFooter(@this);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool IsEmpty(ATL.CSimpleStringT* @this)
	{
		return GetLength(@this) == 0;
	}
}
