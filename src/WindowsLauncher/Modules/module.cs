using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal partial class Module
{
	[DllImport("kernel32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int InterlockedIncrement(int* p0);

	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

	[DllImport("oleaut32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern void VariantInit(tagVARIANT* p0);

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
	public static unsafe extern ushort* bia(sbyte* p0);

	[DllImport("kernel32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int InterlockedDecrement(int* p0);

	[DllImport("comsuppw")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern sbyte* bib(ushort* p0);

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
	public static void asl(int hr)
	{
		if (hr < 0)
			_com_issue_error(hr);
	}

	public static unsafe _bstr_t* asm(_bstr_t* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe _bstr_t* asm(_bstr_t* @this, _bstr_t* s)
	{
		*(int*)@this = *(int*)s;
		asq(@this);
		return @this;
	}

	public static unsafe void asn(_bstr_t* @this)
	{
		asr(@this);
	}

	public static unsafe void asq(_bstr_t* @this)
	{
		if (*(int*)@this != 0)
			ast((_bstr_t.Data_t*)*(int*)@this);
	}

	public static unsafe void asr(_bstr_t* @this)
	{
		if (*(int*)@this != 0)
		{
			asu((_bstr_t.Data_t*)*(int*)@this);
			*(int*)@this = 0;
		}
	}

	public static unsafe _bstr_t.Data_t* ass(_bstr_t.Data_t* @this, sbyte* s)
	{
		*(int*)((byte*)@this + 4) = 0;
		*(int*)((byte*)@this + 8) = 1;
		*(int*)@this = (int)bia(s);
		return @this;
	}

	public static unsafe uint ast(_bstr_t.Data_t* @this)
	{
		InterlockedIncrement((int*)((byte*)@this + 8));
		return (uint)*(int*)((byte*)@this + 8);
	}

	public static unsafe uint asu(_bstr_t.Data_t* @this)
	{
		int refCount;
		if (InterlockedDecrement((int*)((byte*)@this + 8)) == 0)
		{
			if (@this != null)
				atc(@this, 1u);
			refCount = 0;
		}
		else
		{
			refCount = *(int*)((byte*)@this + 8);
		}
		return (uint)refCount;
	}

	public static unsafe sbyte* asv(_bstr_t.Data_t* @this)
	{
		if (*(int*)((byte*)@this + 4) == 0)
			*(int*)((byte*)@this + 4) = (int)bib((ushort*)*(int*)@this);

		return (sbyte*)*(int*)((byte*)@this + 4);
	}

	public static unsafe void* asw(uint sz)
	{
		return @new(sz);
	}

	public static unsafe void asx(_bstr_t.Data_t* @this)
	{
		asy(@this);
	}

	public static unsafe void asy(_bstr_t.Data_t* @this)
	{
		if (*(int*)@this != 0)
			SysFreeString((ushort*)*(int*)@this);

		if (*(int*)((byte*)@this + 4) != 0)
			delete((void*)*(int*)((byte*)@this + 4));
	}

	public static unsafe _variant_t* asz(_variant_t* @this, _variant_t* varSrc)
	{
		VariantInit(unchecked((tagVARIANT*)(@this)));
		asl(VariantCopy((tagVARIANT*)(@this), (tagVARIANT*)(varSrc)));
		return @this;
	}

	public static unsafe void* atc(_bstr_t.Data_t* @this, uint h)
	{
		asx(@this);
		if ((h & 1u) != 0)
			delete((void*)@this);

		return (void*)@this;
	}

	public static unsafe void* ate(uint nBytes)
	{
		void* pBuffer = (void*)malloc(nBytes);
		return pBuffer;
	}

	public static unsafe void atf(void* p)
	{
		free(p);
	}

	public static unsafe void* InterlockedExchangePointer(void** pp, void* pNew)
	{
		void* pOld = ((void*)InterlockedExchange(unchecked((int*)pp), (int)pNew));
		return pOld;
	}

	public static uint ati()
	{
		int value = 3;
		return (uint)value;
	}

	public static unsafe void atl(ATL.CTrace* @this, sbyte* pszFileName, int nLine, uint dwCategory, uint nLevel, sbyte* pszFmt, sbyte* args)
	{
		AtlTraceVA((uint)*(int*)((byte*)@this + 4), pszFileName, nLine, dwCategory, nLevel, pszFmt, args);
	}

	public static unsafe ATL.CTraceFileAndLineInfo* atm(ATL.CTraceFileAndLineInfo* @this, sbyte* pszFileName, int nLineNo)
	{
		*(int*)@this = (int)pszFileName;
		*(int*)((byte*)@this + 4) = nLineNo;
		return @this;
	}

	public static unsafe uint atn(ATL.CTraceCategory* @this)
	{
		return (uint)(*(int*)@this);
	}

	public static unsafe void ato(uint dwExceptionCode, uint dwExceptionFlags)
	{
		RaiseException(dwExceptionCode, dwExceptionFlags, 0, null);
	}

	public static unsafe ATL.CAtlException* atp(ATL.CAtlException* @this, int hr)
	{
		*(int*)@this = hr;
		return @this;
	}

	public static void atr()
	{
		uint error = GetLastError();
		uint hr;
		if ((int)error <= 0)
			hr = error;
		else
			hr = error & 65535u | 458752u | 2147483648u;
		atq((int)hr);
	}

	public static unsafe ATL.CComCriticalSection* ats(ATL.CComCriticalSection* @this)
	{
		memset((void*)@this, 0, 24u);
		return @this;
	}

	public static unsafe int att(ATL.CComCriticalSection* @this)
	{
		DeleteCriticalSection(unchecked((_RTL_CRITICAL_SECTION*)(@this)));
		int result = 0;
		return result;
	}

	public static unsafe HINSTANCE__* atu(ATL.CAtlBaseModule* @this)
	{
		return (HINSTANCE__*)*(int*)((byte*)@this + 4);
	}

	public static unsafe ATL.x* atv(ATL.x* @this, ATL.x* lp)
	{
		awh((ATL.cc*)@this, *(int*)(lp));
		return @this;
	}

	public static unsafe ATL.aa* atw(ATL.aa* @this, ATL.aa* lp)
	{
		awj((ATL.ab*)@this, (IUnknown*)*(int*)(lp));
		return @this;
	}

	public static unsafe void atx(ATL.ab* @this)
	{
		awk((ATL.cd*)@this);
	}

	public static unsafe ATL.CComBSTR* aty(ATL.CComBSTR* @this, ATL.CComBSTR* src)
	{
		*(int*)@this = (int)atz(src);
		if (!aua(src) && *(int*)@this == 0)
			atq(-2147024882);
		return @this;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool aua(ATL.CComBSTR* @this)
	{
		return *(int*)@this == 0;
	}

	public static unsafe ATL.CComVariant* aub(ATL.CComVariant* @this, ATL.CComVariant* varSrc)
	{
		*(short*)@this = 0;
		aud(@this, (tagVARIANT*)varSrc);
		return @this;
	}

	public static unsafe int auc(ATL.CComVariant* @this, tagVARIANT* pSrc)
	{
		return VariantCopy((tagVARIANT*)@this, pSrc);
	}

	public static unsafe void aud(ATL.CComVariant* @this, tagVARIANT* pSrc)
	{
		int hr = auc(@this, pSrc);
		if (hr < 0)
		{
			*(short*)@this = 10;
			*(int*)((byte*)@this + 8) = hr;
		}
	}

	public static unsafe ATL.CHandle* aue(ATL.CHandle* @this, ATL.CHandle* h)
	{
		*(int*)@this = 0;
		auf(@this, aug(h));
		return @this;
	}

	public static unsafe void* aug(ATL.CHandle* @this)
	{
		void* handle = (void*)*(int*)@this;
		*(int*)@this = 0;
		return handle;
	}

	public static unsafe ATL._ATL_WIN_MODULE70* auk(ATL._ATL_WIN_MODULE70* @this)
	{
		ats((ATL.CComCriticalSection*)((byte*)@this + 4));
		awp((ATL.cf*)((byte*)@this + 32));
		return @this;
	}

	public static unsafe void aul(ATL._ATL_WIN_MODULE70* @this)
	{
		awq((ATL.cf*)((byte*)@this + 32));
	}

	public static unsafe ATL.CRegKey* aun(ATL.CRegKey* @this, ATL.CRegKey* key)
	{
		*(int*)@this = 0;
		aup(@this, auo(key));
		return @this;
	}

	public static unsafe HKEY__* auo(ATL.CRegKey* @this)
	{
		HKEY__* hKey = (HKEY__*)*(int*)@this;
		*(int*)@this = 0;
		return hKey;
	}

	public static unsafe int auq(ATL._ATL_WIN_MODULE70* pWinModule, HINSTANCE__* hInst)
	{
		if (pWinModule == null)
			return -2147024809;
		if (*(int*)pWinModule == 0)
			return 0;
		if (*(int*)pWinModule != 44)
			return -2147024809;

		ATL.cf* classes = (ATL.cf*)((byte*)pWinModule + 32);
		for (int i = 0; i < awr(classes); i++)
			UnregisterClassA(*awt(classes, i), hInst);

		aws(classes);
		att((ATL.CComCriticalSection*)((byte*)pWinModule + 4));
		*(int*)pWinModule = 0;
		return 0;
	}

	public static unsafe void* aur(ATL.CStringData* @this)
	{
		return (void*)((byte*)@this + 16);
	}

	public static unsafe void aut(void** ppThunk, void* pfnWin9x, void* pfnNT)
	{
		if ((kd & 1u) == 0)
		{
			kd = kd | 1u;
			kb = (GetVersion() & 2147483648u) != 0u;
		}

		void* pfnThunk = (!kb ? pfnNT : pfnWin9x);
		InterlockedExchangePointer(ppThunk, pfnThunk);
	}

	public static unsafe MSSQLCon* avg(MSSQLCon* @this)
	{
		memset((void*)((byte*)@this + 50), 0, 50u);
		memset((void*)@this, 0, 50u);
		memset((void*)((byte*)@this + 112), 0, 50u);
		*(int*)((byte*)@this + 164) = 0;
		*(int*)((byte*)@this + 168) = 0;
		*(int*)((byte*)@this + 172) = 0;
		*(int*)((byte*)@this + 108) = 0;
		return @this;
	}

	public static unsafe void avh(MSSQLCon* @this, sbyte* dsn)
	{
		if (dsn != null)
			strcpy((sbyte*)@this + 50, dsn);
	}

	public static unsafe void avi(MSSQLCon* @this, sbyte* dbOwn)
	{
		if (dbOwn != null)
			strcpy((sbyte*)@this, dbOwn);
	}

	public static unsafe void avj(MSSQLCon* @this, sbyte* passwd)
	{
		if (passwd != null)
			strcpy((sbyte*)@this + 112, passwd);
	}

	public static unsafe void avl(XMLGen* @this, sbyte* ModName)
	{
		aso((_bstr_t*)((byte*)@this + 4), ModName);
	}

	public static unsafe void avm(XMLGen* @this, sbyte* MoName)
	{
		aso((_bstr_t*)((byte*)@this + 8), MoName);
	}

	public static unsafe void avo(MSASCon* @this, sbyte* svrName)
	{
		if (svrName != null)
			strcpy((sbyte*)@this + 41, svrName);
	}

	public static unsafe void avp(MSASCon* @this, sbyte* dbName)
	{
		if (dbName != null)
			strcpy((sbyte*)@this + 91, dbName);
	}

	public static unsafe void avq(MSASCon* @this, sbyte* cubeName)
	{
		if (cubeName != null)
			strcpy((sbyte*)@this + 141, cubeName);
	}

	public static unsafe void avr(MSASCon* @this, sbyte* dsn)
	{
		if (dsn != null)
			avh((MSSQLCon*)((byte*)@this + 904), dsn);
	}

	public static unsafe void avs(MSASCon* @this, sbyte* dbOwn)
	{
		if (dbOwn != null)
			avi((MSSQLCon*)((byte*)@this + 904), dbOwn);
	}

	public static unsafe void avt(MSASCon* @this, sbyte* passwd)
	{
		if (passwd != null)
			avj((MSSQLCon*)((byte*)@this + 904), passwd);
	}

	public static unsafe void avu(MSASCon* @this, sbyte* ModName)
	{
		if (ModName != null)
			avl((XMLGen*)((byte*)@this + 1080), ModName);
	}

	public static unsafe void avv(MSASCon* @this, sbyte* MetaName)
	{
		if (MetaName != null)
			avm((XMLGen*)((byte*)@this + 1080), MetaName);
	}

	public static unsafe void avw(MSASCon* @this, sbyte* dsnName)
	{
		if (dsnName != null)
			strcpy((sbyte*)@this + 412, dsnName);
	}

	public static unsafe void avx(MSASCon* @this, sbyte* uid)
	{
		if (uid != null)
			strcpy((sbyte*)@this + 492, uid);
	}

	public static unsafe void avy(MSASCon* @this, sbyte* pass)
	{
		if (pass != null)
			strcpy((sbyte*)@this + 572, pass);
	}

	public static unsafe void avz(MSASCon* @this, sbyte* server)
	{
		if (server != null)
			strcpy((sbyte*)@this + 332, server);
	}

	public static unsafe void awa(MSASCon* @this, sbyte* dsnName)
	{
		if (dsnName != null)
			strcpy((sbyte*)@this + 652, dsnName);
	}

	public static unsafe void awb(MSASCon* @this, sbyte* uid)
	{
		if (uid != null)
			strcpy((sbyte*)@this + 732, uid);
	}

	public static unsafe void awc(MSASCon* @this, sbyte* pass)
	{
		if (pass != null)
			strcpy((sbyte*)@this + 812, pass);
	}

	public static unsafe void StringTrim(sbyte* temp)
	{
		if (temp != null)
		{
			uint length = strlen(temp);
			int start = 0;
			if (*temp == 32)
			{
				while (temp[start] == 32 && (uint)start < length - 1u)
					start++;

				int i;
				for (i = 0; (uint)i < (uint)((int)length - start); i++)
					temp[i] = temp[start + i];
				temp[i] = 0;
			}

			length = strlen(temp);
			int end = (int)length - 1;
			while (end >= 0 && (temp[end] == 32 || temp[end] == 10))
			{
				temp[end] = 0;
				end--;
			}
		}
	}

	public static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.o* awe(ATL._ATL_SAFE_ALLOCA_IMPL.o* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe ATL.ab* awj(ATL.ab* @this, IUnknown* lp)
	{
		axh((ATL.cd*)@this, lp);
		return @this;
	}

	public static unsafe ATL.ad* awl(ATL.ad* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe void awm(ATL.ad* @this)
	{
		if (*(int*)@this != (int)((byte*)@this + 4))
			axj(@this);
	}

	public static unsafe sbyte* awn(ATL.ad* @this)
	{
		return (sbyte*)*(int*)@this;
	}

	public static unsafe sbyte* awo(ATL.ad* @this, uint nElements)
	{
		return axi(@this, nElements);
	}

	public static unsafe ATL.cf* awp(ATL.cf* @this)
	{
		*(int*)@this = 0;
		*(int*)((byte*)@this + 4) = 0;
		*(int*)((byte*)@this + 8) = 0;
		return @this;
	}

	public static unsafe void awq(ATL.cf* @this)
	{
		aws(@this);
	}

	public static unsafe int awr(ATL.cf* @this)
	{
		return *(int*)((byte*)@this + 4);
	}

	public static unsafe void aws(ATL.cf* @this)
	{
		if (*(int*)@this != 0)
		{
			free((void*)*(int*)@this);
			*(int*)@this = 0;
		}
		*(int*)((byte*)@this + 4) = 0;
		*(int*)((byte*)@this + 8) = 0;
	}

	public static unsafe ATL.bh* awu(ATL.bh* @this, ushort* psz)
	{
		*(int*)@this = (int)((byte*)@this + 4);
		axk(@this, psz, atk());
		return @this;
	}

	public static unsafe void awv(ATL.bh* @this)
	{
		if (*(int*)@this != (int)((byte*)@this + 4))
			free((void*)*(int*)@this);
	}

	public static unsafe sbyte* aww(ATL.bh* @this)
	{
		return (sbyte*)*(int*)@this;
	}

	public static unsafe ATL.cm* awx(ATL.cm* @this)
	{
		axl((ATL.cu*)@this, axn());
		return @this;
	}

	public static unsafe void awy(ATL.cm* @this)
	{
		axm((ATL.cu*)@this);
	}

	public static unsafe cn* awz(cn* @this, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
	{
		*(int*)@this = 0;
		int hr = axo(@this, clsid, pOuter, dwClsContext);
		if (hr < 0 && hr != -2147467262)
			_com_issue_error(hr);
		return @this;
	}

	public static unsafe void axa(cn* @this)
	{
		axp(@this);
	}

	public static unsafe co* axb(co* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe void axc(co* @this)
	{
		axq(@this);
	}

	public static unsafe cq* axd(cq* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe void axe(cq* @this)
	{
		axr(@this);
	}

	public static unsafe cr* axf(cr* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe void axg(cr* @this)
	{
		axs(@this);
	}

	public static unsafe void axj(ATL.ad* @this)
	{
		atf((void*)*(int*)@this);
	}

	public static unsafe void axk(ATL.bh* @this, ushort* psz, uint nCodePage)
	{
		if (psz == null)
		{
			*(int*)@this = 0;
		}
		else
		{
			int length = lstrlenW(psz) + 1;
			int size = length * 2;
			if (size > 128)
			{
				*(int*)@this = (int)malloc((uint)size);
				if (*(int*)@this == 0)
					atq(-2147024882);
			}
			if (WideCharToMultiByte(nCodePage, 0u, psz, length, (sbyte*)*(int*)@this, size, null, null) == 0)
				atr();
		}
	}

	public static unsafe void axm(ATL.cu* @this)
	{
		ATL.CStringData* pData = axw(@this);
		aus(pData);
	}

	public static unsafe void* axt(ATL._ATL_SAFE_ALLOCA_IMPL.o.CAtlSafeAllocBufferNode* @this)
	{
		return (void*)((byte*)@this + 8);
	}

	public static unsafe void axu(ATL.ad* @this, uint nBytes)
	{
		sbyte* buffer = (sbyte*)ate(nBytes);
		if (buffer == null)
			atq(-2147024882);
		*(int*)@this = (int)buffer;
	}

	public static unsafe void axv(ATL.cu* @this, ATL.CStringData* pData)
	{
		*(int*)@this = (int)aur(pData);
	}

	public static unsafe ATL.CStringData* axw(ATL.cu* @this)
	{
		return (ATL.CStringData*)(*(int*)@this - 16);
	}

	public static unsafe _GUID* axx()
	{
		return axy();
	}

	public static unsafe _bstr_t* aso(_bstr_t* @this, _bstr_t* s)
	{
		if (@this != s)
		{
			asr(@this);
			*(int*)@this = *(int*)s;
			asq(@this);
		}
		return @this;
	}

	public static unsafe ushort* axz(_bstr_t* @this)
	{
		if (*(int*)@this != 0)
			return *ayc((_bstr_t.Data_t*)*(int*)@this);
		return null;
	}

	public static unsafe ushort* aya(_bstr_t* @this)
	{
		if (*(int*)@this != 0)
			return *ayc((_bstr_t.Data_t*)*(int*)@this);
		return null;
	}

	public static unsafe _bstr_t.Data_t* ass(_bstr_t.Data_t* @this, ushort* s)
	{
		*(int*)((byte*)@this + 4) = 0;
		*(int*)((byte*)@this + 8) = 1;
		*(int*)@this = (int)SysAllocString(s);
		if (*(int*)@this == 0 && s != null)
			_com_issue_error(-2147024882);
		return @this;
	}

	public static unsafe _bstr_t.Data_t* ass(_bstr_t.Data_t* @this, ushort* bstr, bool fCopy)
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

	public static unsafe ushort** ayc(_bstr_t.Data_t* @this)
	{
		return (ushort**)@this;
	}

	public static unsafe _variant_t* asz(_variant_t* @this, tagVARIANT* varSrc, bool fCopy)
	{
		if (fCopy)
		{
			VariantInit(unchecked((tagVARIANT*)@this));
			asl(VariantCopy((tagVARIANT*)@this, varSrc));
		}
		else
		{
			memcpy((void*)@this, (void*)varSrc, 16u);
			*(short*)varSrc = 0;
		}
		return @this;
	}

	public static unsafe _variant_t* asz(_variant_t* @this, short sSrc, ushort vtSrc)
	{
		if (vtSrc != 2 && vtSrc != 11)
		{
			_com_issue_error(-2147024809);
			return @this;
		}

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

	public static unsafe _variant_t* asz(_variant_t* @this, int iSrc)
	{
		*(short*)@this = 22;
		*(int*)((byte*)@this + 8) = iSrc;
		return @this;
	}

	public static unsafe void ayd(_variant_t* @this)
	{
		asl(VariantClear((tagVARIANT*)@this));
	}

	public static unsafe int ayg(sbyte* psz, uint nMaxLength)
	{
		bool isValid;
		if (psz != null)
		{
			isValid = IsBadStringPtrA(psz, nMaxLength) == 0;
		}
		else
			isValid = false;

		return isValid ? 1 : 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool ayj(ATL.CStringData* @this)
	{
		return (*(int*)((byte*)@this + 12) < 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool ayk(ATL.CStringData* @this)
	{
		return (*(int*)((byte*)@this + 12) > 1);
	}

	public static unsafe sbyte* ayl(MSSQLCon* @this)
	{
		return (sbyte*)@this + 112;
	}

	public static unsafe int ayr(MSASCon* @this, short ColType, int* cScale, short* cPrecision)
	{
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

	public static unsafe int azb(MSASCon* @this, MsasViewInfo* pView, TypeNode* ptr)
	{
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
				if (strcmp((sbyte*)node + 4, (sbyte*)ptr + 4) == 0)
				{
					if (*(int*)((byte*)node + 176) == -999)
					{
						if (previous != null)
						{
							*(int*)((byte*)previous + 192) = *(int*)((byte*)node + 192);
							delete((void*)node);
							node = (TypeNode*)*(int*)((byte*)previous + 192);
							if (node == null)
							{
								*(int*)((byte*)previous + 192) = (int)ptr;
								return 0;
							}
						}
						else
						{
							*(int*)((byte*)pView + 244) = *(int*)((byte*)node + 192);
							delete((void*)node);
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
						delete((void*)ptr);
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
	public static unsafe bool azc(MSASCon* @this, sbyte* pSourceTable, sbyte* pViewName)
	{
		memset(pViewName, 0, 80);
		Mappings* mapping = (Mappings*)*(int*)((byte*)@this + 900);
		if (strcmp(pSourceTable, (sbyte*)@this + 191) == 0)
		{
			strcpy(pViewName, (sbyte*)@this + 191);
			return true;
		}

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

	public static unsafe ATL.cm* awx(ATL.cm* @this, ATL.cm* strSrc)
	{
		axl((ATL.cu*)@this, (ATL.cu*)strSrc);
		return @this;
	}

	public static unsafe ATL.cm* bbc(ATL.cm* @this, ATL.cm* strSrc)
	{
		bcr((ATL.cu*)@this, (ATL.cu*)strSrc);
		return @this;
	}

	public static unsafe ATL.cm* bbc(ATL.cm* @this, sbyte* pszSrc)
	{
		bcr((ATL.cu*)@this, pszSrc);
		return @this;
	}

	public static unsafe ATL.cm* bbd(ATL.cm* @this, sbyte* pszSrc)
	{
		bcs((ATL.cu*)@this, pszSrc);
		return @this;
	}

	public static unsafe ATL.cm* bbj(ATL.cm* @this)
	{
		int length = bcu((ATL.cu*)@this);
		sbyte* buffer = bct((ATL.cu*)@this, length);
		bde(buffer);
		bcx((ATL.cu*)@this, length);
		return @this;
	}

	public static unsafe ATL.cm* bbk(ATL.cm* @this, sbyte* pszTargets)
	{
		return bcp(bco(@this, pszTargets), pszTargets);
	}

	public static unsafe ushort* bbl(ATL.cm* @this)
	{
		ushort* bstr = bdf(bcw((ATL.cu*)@this), bcu((ATL.cu*)@this));
		if (bstr == null)
			bcy();
		return bstr;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool bbm(ATL.cm* str1, sbyte* psz2)
	{
		return bbe(str1, psz2) != 0;
	}

	public static unsafe sbyte* bbn(ATL.cu* @this)
	{
		return (sbyte*)*(int*)@this;
	}

	public static unsafe _Server* bbo(cn* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_Server*)*(int*)@this;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool bbp(cn* @this, int @null)
	{
		return !bdh(@this, @null);
	}

	public static unsafe co* bbq(co* @this, _variant_t* varSrc)
	{
		int hr = bdi(@this, varSrc);
		if (hr < 0 && hr != -2147467262)
			_com_issue_error(hr);
		return @this;
	}

	public static unsafe _Database* bbr(co* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_Database*)*(int*)@this;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool bbs(co* @this, int @null)
	{
		if (@null != 0)
			_com_issue_error(-2147467261);
		return *(int*)@this == 0;
	}

	public static unsafe cq* bbt(cq* @this, _variant_t* varSrc)
	{
		int hr = bdj(@this, varSrc);
		if (hr < 0 && hr != -2147467262)
			_com_issue_error(hr);
		return @this;
	}

	public static unsafe _Cube* bbu(cq* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_Cube*)*(int*)@this;
	}

	public static unsafe cr* axf(cr* @this, _OlapCollection* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
	{
		*(int*)@this = (int)pInterface;
		if (fAddRef)
			bdk(@this);
		return @this;
	}

	public static unsafe _OlapCollection* bbv(cr* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_OlapCollection*)*(int*)@this;
	}

	public static unsafe du* bbw(du* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe du* bbx(du* @this, _variant_t* varSrc)
	{
		int hr = bdm(@this, varSrc);
		if (hr < 0 && hr != -2147467262)
			_com_issue_error(hr);
		return @this;
	}

	public static unsafe void bby(du* @this)
	{
		bdl(@this);
	}

	public static unsafe _Dimension* bbz(du* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_Dimension*)*(int*)@this;
	}

	public static unsafe dt* bca(dt* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe dt* bcb(dt* @this, _variant_t* varSrc)
	{
		int hr = bdo(@this, varSrc);
		if (hr < 0 && hr != -2147467262)
			_com_issue_error(hr);
		return @this;
	}

	public static unsafe void bcc(dt* @this)
	{
		bdn(@this);
	}

	public static unsafe _Level* bcd(dt* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_Level*)*(int*)@this;
	}

	public static unsafe dz* bce(dz* @this, _variant_t* varSrc)
	{
		*(int*)@this = 0;
		int hr = bdq(@this, varSrc);
		if (hr < 0 && hr != -2147467262)
			_com_issue_error(hr);
		return @this;
	}

	public static unsafe void bcf(dz* @this)
	{
		bdp(@this);
	}

	public static unsafe _Command* bcg(dz* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_Command*)*(int*)@this;
	}

	public static unsafe ee* bch(ee* @this)
	{
		*(int*)@this = 0;
		return @this;
	}

	public static unsafe ee* bci(ee* @this, _variant_t* varSrc)
	{
		int hr = bds(@this, varSrc);
		if (hr < 0 && hr != -2147467262)
			_com_issue_error(hr);
		return @this;
	}

	public static unsafe void bcj(ee* @this)
	{
		bdr(@this);
	}

	public static unsafe _Measure* bck(ee* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_Measure*)*(int*)@this;
	}

	public static unsafe eq* bcl(eq* @this, _variant_t* varSrc)
	{
		*(int*)@this = 0;
		int hr = bdu(@this, varSrc);
		if (hr < 0 && hr != -2147467262)
			_com_issue_error(hr);
		return @this;
	}

	public static unsafe void bcm(eq* @this)
	{
		bdt(@this);
	}

	public static unsafe _ICommon* bcn(eq* @this)
	{
		if (*(int*)@this == 0)
			_com_issue_error(-2147467261);
		return (_ICommon*)*(int*)@this;
	}

	public static unsafe ATL.cm* awx(ATL.cm* @this, ATL.IAtlStringMgr* pStringMgr)
	{
		axl((ATL.cu*)@this, pStringMgr);
		return @this;
	}

	public static unsafe ATL.cm* bco(ATL.cm* @this, sbyte* pszTargets)
	{
		if (pszTargets == null || *pszTargets == 0)
			return @this;

		sbyte* last = null;
		sbyte* current = bcw((ATL.cu*)@this);
		while (*current != 0)
		{
			if (bec(pszTargets, *current) != null)
			{
				if (last == null)
					last = current;
			}
			else
			{
				last = null;
			}
			current = beb(current);
		}
		if (last != null)
		{
			int length = (int)(last - bcw((ATL.cu*)@this));
			bdw((ATL.cu*)@this, length);
		}
		return @this;
	}

	public static unsafe ATL.cm* bcp(ATL.cm* @this, sbyte* pszTargets)
	{
		if (pszTargets == null || *pszTargets == 0)
			return @this;

		sbyte* current = bcw((ATL.cu*)@this);
		while (*current != 0 && bec(pszTargets, *current) != null)
			current = beb(current);

		if (current != bcw((ATL.cu*)@this))
		{
			int offset = (int)(current - bcw((ATL.cu*)@this));
			sbyte* buffer = bct((ATL.cu*)@this, bcu((ATL.cu*)@this));
			current = buffer + offset;
			int length = bcu((ATL.cu*)@this) - offset;
			memmove(buffer, current, (uint)(length + 1));
			bcx((ATL.cu*)@this, length);
		}
		return @this;
	}

	public static unsafe ATL.cu* axl(ATL.cu* @this, ATL.cu* strSrc)
	{
		ATL.CStringData* pNewData;
		ATL.CStringData* pData = axw(strSrc);
		pNewData = bea(pData);
		axv(@this, pNewData);
		return @this;
	}

	public static unsafe ATL.cu* bcr(ATL.cu* @this, ATL.cu* strSrc)
	{
		ATL.CStringData* pSrcData = axw(strSrc);
		ATL.CStringData* pOldData = axw(@this);
		if (pSrcData != pOldData)
		{
			if (ayj(pOldData) || *(int*)pSrcData != *(int*)pOldData)
			{
				bdx(@this, bcw(strSrc), bcu(strSrc));
			}
			else
			{
				ATL.CStringData* pNewData = bea(pSrcData);
				aus(pOldData);
				axv(@this, pNewData);
			}
		}
		return @this;
	}

	public static unsafe ATL.cu* bcr(ATL.cu* @this, sbyte* pszSrc)
	{
		bdx(@this, pszSrc);
		return @this;
	}

	public static unsafe ATL.cu* bcs(ATL.cu* @this, sbyte* pszSrc)
	{
		bdv(@this, pszSrc);
		return @this;
	}

	public static unsafe sbyte* bct(ATL.cu* @this, int nMinBufferLength)
	{
		return bdy(@this, nMinBufferLength);
	}

	public static unsafe int bcu(ATL.cu* @this)
	{
		return *(int*)((byte*)axw(@this) + 4);
	}

	public static unsafe sbyte* bcw(ATL.cu* @this)
	{
		return (sbyte*)*(int*)@this;
	}

	public static void bcy()
	{
		atq(-2147024882);
	}

	public static unsafe int bcz(sbyte* pszA, sbyte* pszB)
	{
		return _mbscmp((byte*)pszA, (byte*)pszB);
	}

	public static unsafe sbyte* bda(sbyte* pszBlock, sbyte* pszMatch)
	{
		return (sbyte*)_mbsstr((byte*)pszBlock, (byte*)pszMatch);
	}

	public static unsafe sbyte* bih(sbyte* pszBlock, sbyte* pszMatch)
	{
		return bda(pszBlock, pszMatch);
	}

	public static unsafe sbyte* bdb(sbyte* pszBlock, sbyte* pszMatch)
	{
		return (sbyte*)_mbspbrk((byte*)pszBlock, (byte*)pszMatch);
	}

	public static unsafe int bdc(sbyte* pszBlock, sbyte* pszSet)
	{
		return (int)_mbsspn((byte*)pszBlock, (byte*)pszSet);
	}

	public static unsafe int bdd(sbyte* pszBlock, sbyte* pszSet)
	{
		return (int)_mbscspn((byte*)pszBlock, (byte*)pszSet);
	}

	public static unsafe sbyte* bde(sbyte* psz)
	{
		return (sbyte*)_mbslwr((byte*)psz);
	}

	public static unsafe ushort* bdf(sbyte* pchData, int nDataLength)
	{
		ushort* wsSwapped;
		int num = MultiByteToWideChar(atk(), 0, pchData, nDataLength, ((ushort*)(0)), 0);
		wsSwapped = SysAllocStringLen(null, unchecked((uint)(num)));
		if (wsSwapped != null)
		{
			MultiByteToWideChar(atk(), 0, pchData, nDataLength, wsSwapped, num);
		}
		ushort* ptr2 = wsSwapped;
		return ptr2;
	}

	public static unsafe int bdg(sbyte* psz)
	{
		if (psz != null)
		{
			return (int)strlen(psz);
		}
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool bdh(cn* @this, int @null)
	{
		if (@null != 0)
			_com_issue_error(-2147467261);
		return *(int*)@this == 0;
	}

	public static unsafe ATL.cm* awx(ATL.cm* @this, sbyte* pch, int nLength, ATL.IAtlStringMgr* pStringMgr)
	{
		axl((ATL.cu*)@this, pch, nLength, pStringMgr);
		return @this;
	}

	public static unsafe void bdv(ATL.cu* @this, sbyte* pszSrc)
	{
		bdv(@this, pszSrc, beg(pszSrc));
	}

	public static unsafe void bdx(ATL.cu* @this, sbyte* pszSrc)
	{
		bdx(@this, pszSrc, beg(pszSrc));
	}

	public static unsafe void bdx(ATL.cu* @this, sbyte* pszSrc, int nLength)
	{
		if (nLength == 0)
		{
			bed(@this);
		}
		else
		{
			if (pszSrc == null)
				atq(-2147024809);

			uint oldLength = (uint)bcu(@this);
			uint offset = (uint)(int)(pszSrc - bcw(@this));
			sbyte* buffer = bct(@this, nLength);
			if (offset <= oldLength)
				bef(buffer, buffer + (int)offset, nLength);
			else
				bee(buffer, pszSrc, nLength);
			bcx(@this, nLength);
		}
	}

	public static unsafe sbyte* bdy(ATL.cu* @this, int nLength)
	{
		ATL.CStringData* pData;
		int shared;
		int shortfall;
		pData = axw(@this);
		shared = 1 - *(int*)((byte*)pData + 12);
		shortfall = *(int*)((byte*)pData + 8) - nLength;
		if ((shared | shortfall) < 0)
		{
			beh(@this, nLength);
		}
		return (sbyte*)*(int*)@this;
	}

	public static unsafe sbyte* beb(sbyte* p)
	{
		return (sbyte*)_mbsinc((byte*)p);
	}

	public static unsafe sbyte* bec(sbyte* pszBlock, sbyte chMatch)
	{
		return (sbyte*)_mbschr((byte*)pszBlock, (byte)chMatch);
	}

	public static unsafe void bdv(ATL.cu* @this, sbyte* pszSrc, int nLength)
	{
		uint offset = (uint)(int)(pszSrc - bcw(@this));
		uint oldLength = (uint)bcu(@this);
		int newLength = (int)oldLength + nLength;
		sbyte* buffer = bct(@this, newLength);
		if (offset <= oldLength)
			pszSrc = buffer + (int)offset;
		bee(buffer + (int)oldLength, pszSrc, nLength);
		bcx(@this, newLength);
	}

	public static unsafe void bee(sbyte* pchDest, sbyte* pchSrc, int nChars)
	{
		memcpy(pchDest, pchSrc, unchecked((uint)(nChars)));
	}

	public static unsafe void bef(sbyte* pchDest, sbyte* pchSrc, int nChars)
	{
		memmove(pchDest, pchSrc, unchecked((uint)(nChars)));
	}

	public static unsafe int beg(sbyte* psz)
	{
		if (psz != null)
		{
			return (int)strlen(psz);
		}
		return 0;
	}

	public static unsafe void beh(ATL.cu* @this, int nLength)
	{
		int nNewLength;
		ATL.CStringData* pData;
		pData = axw(@this);
		if (*(int*)((byte*)pData + 4) > nLength)
		{
			nLength = *(int*)((byte*)pData + 4);
		}
		if (ayk(pData))
		{
			bei(@this, nLength);
		}
		else
		{
			if (*(int*)((byte*)pData + 8) < nLength)
			{
				nNewLength = *(int*)((byte*)pData + 8);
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
				bej(@this, nNewLength);
			}
		}
	}

	public static unsafe cr* bek(cr* @this, cr* cp)
	{
		return bfx(@this, (_OlapCollection*)*(int*)cp);
	}

	public static unsafe ATL.cm* bbc(ATL.cm* @this, ushort* pszSrc)
	{
		int length;
		if (pszSrc != null)
			length = bfo(pszSrc);
		else
			length = 0;

		if (length > 0)
		{
			sbyte* buffer = bct((ATL.cu*)@this, length);
			bfp(buffer, length, pszSrc, -1);
			bcx((ATL.cu*)@this, length);
		}
		else
		{
			bed((ATL.cu*)@this);
		}
		return @this;
	}

	public static unsafe _GUID* bfa()
	{
		return bfq();
	}

	public static unsafe void bfb(co* @this, _Database* pInterface)
	{
		axq(@this);
		*(int*)@this = (int)pInterface;
	}

	public static unsafe _GUID* bfc()
	{
		return bfr();
	}

	public static unsafe void bfd(cq* @this, _Cube* pInterface)
	{
		axr(@this);
		*(int*)@this = (int)pInterface;
	}

	public static unsafe _GUID* bfe()
	{
		return bfs();
	}

	public static unsafe void bff(du* @this, _Dimension* pInterface)
	{
		bdl(@this);
		*(int*)@this = (int)pInterface;
	}

	public static unsafe _GUID* bfg()
	{
		return bft();
	}

	public static unsafe void bfh(dt* @this, _Level* pInterface)
	{
		bdn(@this);
		*(int*)@this = (int)pInterface;
	}

	public static unsafe _GUID* bfi()
	{
		return bfu();
	}

	public static unsafe void bfj(dz* @this, _Command* pInterface)
	{
		bdp(@this);
		*(int*)@this = (int)pInterface;
	}

	public static unsafe _GUID* bfk()
	{
		return bfv();
	}

	public static unsafe void bfl(ee* @this, _Measure* pInterface)
	{
		bdr(@this);
		*(int*)@this = (int)pInterface;
	}

	public static unsafe _GUID* bfm()
	{
		return bfw();
	}

	public static unsafe void bfn(eq* @this, _ICommon* pInterface)
	{
		bdt(@this);
		*(int*)@this = (int)pInterface;
	}

	public static unsafe int bfo(ushort* pszSource)
	{
		return (WideCharToMultiByte(atk(), 0, pszSource, -1, ((sbyte*)(0)), 0, ((sbyte*)(0)), ((int*)(0))) - 1);
	}

	public static unsafe void bfp(sbyte* pszDest, int nDestLength, ushort* pszSrc, int nSrcLength)
	{
		WideCharToMultiByte(atk(), 0, pszSrc, nSrcLength, pszDest, nDestLength, ((sbyte*)(0)), ((int*)(0)));
	}

	public static unsafe int bgr(MSSQLCon* @this, sbyte* TableName)
	{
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
		strcpy((sbyte*)newMapping, TableName);
		*(int*)((byte*)newMapping + 80) = index;
		*(int*)((byte*)newMapping + 84) = 0;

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

	public static unsafe uint bgw(_bstr_t* @this)
	{
		if (*(int*)@this != 0)
		{
			return bgx((_bstr_t.Data_t*)*(int*)@this);
		}
		return 0;
	}

	public static unsafe _bstr_t.Data_t* ass(_bstr_t.Data_t* @this, _bstr_t* s1, _bstr_t* s2)
	{
		*(int*)((byte*)@this + 4) = 0;
		*(int*)((byte*)@this + 8) = 1;
		uint length1 = bgw(s1);
		uint length2 = bgw(s2);
		*(int*)@this = (int)SysAllocStringByteLen(null, (length1 + length2) * 2u);
		if (*(int*)@this == 0)
		{
			_com_issue_error(-2147024882);
		}
		else
		{
			ushort* str1 = axz(s1);
			if (str1 != null)
				memcpy((void*)*(int*)@this, (void*)str1, (length1 + 1u) * 2u);

			ushort* str2 = axz(s2);
			if (str2 != null)
				memcpy((void*)(*(int*)@this + (int)(length1 * 2u)), (void*)str2, (length2 + 1u) * 2u);
		}
		return @this;
	}

	public static unsafe uint bgx(_bstr_t.Data_t* @this)
	{
		if (*(int*)@this != 0)
		{
			return SysStringLen(unchecked((ushort*)(*(int*)@this)));
		}
		return 0;
	}

	public static unsafe int bhd(XMLGen* @this, MSASInfo* sMsasInfo, MsasJoinInfo* sMsasJoins, int cDims, sbyte* szDSN, sbyte* szUID)
	{
		bhs(@this, false, szDSN, szUID);
		bho(@this, sMsasInfo);
		for (int i = 1; i <= cDims; i++)
		{
			if (*(int*)((byte*)sMsasInfo + i * 92 + 88) > 0)
				bhq(@this, (MSASInfo*)((byte*)sMsasInfo + i * 92));
		}
		bhp(@this, *(int*)((byte*)sMsasInfo + 80));
		bhm(@this, sMsasJoins, sMsasInfo, cDims, szUID);
		bhb(@this);
		bhs(@this, true, szDSN, szUID);
		for (int j = 0; j <= cDims; j++)
		{
			if (*(int*)((byte*)sMsasInfo + j * 92 + 88) >= 0)
				bhi(@this, (MSASInfo*)((byte*)sMsasInfo + j * 92));
		}
		for (int i = 0; i <= cDims; i++)
		{
			if (*(int*)((byte*)sMsasInfo + i * 92 + 88) < 0)
			{
				int parent = 0 - *(int*)((byte*)sMsasInfo + i * 92 + 88);
				bhf(@this, (MSASInfo*)((byte*)sMsasInfo + parent * 92), (sbyte*)((byte*)sMsasInfo + i * 92), i);
			}
		}
		bhe(@this);
		bhb(@this);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool bhw(ATL.cu* @this)
	{
		return bcu(@this) == 0;
	}
}
