using System.Runtime.InteropServices;

// The native types that module.cs reaches through byte offsets: no fields, only the size its offsets imply.
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct tagVARIANT { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _variant_t { }
[StructLayout(LayoutKind.Sequential, Size = 148)] internal struct _OSVERSIONINFOA { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _GUID { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _RTL_CRITICAL_SECTION { }
internal struct _s__ThrowInfo { }
internal struct HINSTANCE__ { }
internal struct HKEY__ { }
internal struct _iobuf { }
internal struct IUnknown { }
internal struct tm { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _bstr_t
{
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct Data_t { }
}
// MSSQLCon: +0 owner, +50 DSN, +104 CacheMapping*, +108 int, +112 password, +164 +168 +172 ODBC environment, connection, statement.
[StructLayout(LayoutKind.Sequential, Size = 176)] internal struct MSSQLCon { }
// MSASCon: +0 +4 +8 the server, database and cube (_ServerPtr _DatabasePtr _CubePtr), +12 MsasViewInfo*, +41 +91 +141 their names,
// +191 the fact table's view, +332 ... +812 the connection that the XML names, +900 Mappings*, +904 MSSQLCon, +1080 XMLGen.
[StructLayout(LayoutKind.Sequential, Size = 1092)] internal struct MSASCon { }
// XMLGen: +0 the FILE* written, +4 model name, +8 meta name.
[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct XMLGen { }
// MSASInfo: +0 name, +80 measures ([0]) or levels, +84 commands ([0]), +88 the dimension whose table it uses.
[StructLayout(LayoutKind.Sequential, Size = 92)] internal struct MSASInfo { }
// MsasJoinInfo, one a dimension: +0 the fact table's column, +80 the dimension table's column.
[StructLayout(LayoutKind.Sequential, Size = 160)] internal struct MsasJoinInfo { }
// MsasViewInfo: +0 source table, +80 view name, +240 the MSASInfo entry, +244 TypeNode*, +248 next.
[StructLayout(LayoutKind.Sequential, Size = 252)] internal struct MsasViewInfo { }
// TypeNode: +4 column name, +176 ADO type (-999: a source column), +180 precision, +184 scale, +192 next.
[StructLayout(LayoutKind.Sequential, Size = 196)] internal struct TypeNode { }
[StructLayout(LayoutKind.Sequential, Size = 164)] internal struct Mappings { }
[StructLayout(LayoutKind.Sequential, Size = 88)] internal struct CacheMapping { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _ServerPtr { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _DatabasePtr { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _CubePtr { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _OlapCollectionPtr { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _DimensionPtr { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _LevelPtr { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _CommandPtr { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _MeasurePtr { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct _ICommonPtr { }
internal struct _Server { }
internal struct _Database { }
internal struct _Cube { }
internal struct _OlapCollection { }
internal struct _Dimension { }
internal struct _Level { }
internal struct _Command { }
internal struct _Measure { }
internal struct _ICommon { }

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 44)] internal struct _ATL_WIN_MODULE70 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CTrace { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CTraceFileAndLineInfo { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CTraceCategory { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CAtlException { }
	[StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CComCriticalSection { }
	[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CAtlBaseModule { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CComPtr { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CComPtrBase { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CComQIPtr { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CComPtr_IUnknown { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CComPtrBase_IUnknown { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CComBSTR { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CComVariant { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CHandle { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CSimpleArray { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CRegKey { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CStringData { }
	[StructLayout(LayoutKind.Sequential, Size = 132)] internal struct CTempBuffer { }
	[StructLayout(LayoutKind.Sequential, Size = 132)] internal struct CW2AEX { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CStringT { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CSimpleStringT { }
	internal struct IAtlStringMgr { }
	internal struct _ATL_SAFE_ALLOCA_IMPL
	{
		internal struct CAtlSafeAllocBufferManager
		{
			internal struct CAtlSafeAllocBufferNode { }
		}
	}
}
