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
// MSASCon: +0 +4 +8 the server, database and cube (cn co cq), +12 MsasViewInfo*, +41 ... +900 as DESIGN.md, +904 MSSQLCon, +1080 XMLGen.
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
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cn { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct co { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cq { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cr { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct du { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct dt { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct dz { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ee { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct eq { }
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
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct x { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cc { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct aa { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ab { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cd { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CComBSTR { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CComVariant { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CHandle { }
	[StructLayout(LayoutKind.Sequential, Size = 12)] internal struct cf { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CRegKey { }
	[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CStringData { }
	[StructLayout(LayoutKind.Sequential, Size = 132)] internal struct ad { }
	[StructLayout(LayoutKind.Sequential, Size = 132)] internal struct bh { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cm { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct cu { }
	internal struct IAtlStringMgr { }
	internal struct _ATL_SAFE_ALLOCA_IMPL
	{
		internal struct o
		{
			internal struct CAtlSafeAllocBufferNode { }
		}
	}
}
