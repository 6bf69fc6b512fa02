// ATL, comutil and _com_ptr_t helpers that module.cs calls, written the way module.cs is:
// a CString points at its characters, a 16-byte CStringData (+0 manager, +4 length, +8 allocated, +12 references) before them.
internal partial class Module
{
	public static uint initFlags;
	public static bool isWin9x;
	/// <summary>
	/// Holds the address that GetDefaultManager hands out, 0 until its first call; Allocate stores
	/// that address at +0 of each CStringData.
	/// </summary>
	public static int defaultManager;
	/// <summary>
	/// Holds the address of the 144-byte table that DsoGuid fills on first use: nine 16-byte GUIDs,
	/// 0 until then.
	/// </summary>
	public static int dsoGuids;

	/// <summary>
	/// Builds a CAtlException from hr on the stack and hands it to _CxxThrowException with no throw
	/// info, so control does not come back here.
	/// </summary>
	public static unsafe void AtlThrow(int hr)
	{
		ATL.CAtlException e;
		_CxxThrowException(Construct(&e, hr), null);
	}

	/// <summary>
	/// Reads the BSTR held at +0. Null stays null; otherwise SysAllocStringByteLen makes a fresh
	/// BSTR of the same byte length, which the caller owns and must free.
	/// </summary>
	public static unsafe ushort* Copy(ATL.CComBSTR* @this)
	{
		ushort* s = (ushort*)*(int*)@this;
		if (s == null)
			return null;
		return SysAllocStringByteLen((sbyte*)s, SysStringByteLen(s));
	}

	/// <summary>
	/// Overwrites the held value; any handle held before is neither closed nor kept.
	/// </summary>
	public static unsafe void Attach(ATL.CHandle* @this, void* h)
	{
		*(int*)@this = (int)h;
	}

	public static unsafe void Attach(ATL.CRegKey* @this, HKEY__* hKey)
	{
		*(int*)@this = (int)hKey;
	}

	/// <summary>
	/// The reference count sits at +12. When the decrement reaches zero or below, the whole block
	/// is freed, and the characters of the CString after its 16 bytes go with it.
	/// </summary>
	public static unsafe void Release(ATL.CStringData* @this)
	{
		if (InterlockedDecrement((int*)((byte*)@this + 12)) <= 0)
			free(@this);
	}

	/// <summary>
	/// Stores lp and calls AddRef (slot 1) when it is nonzero, so the pointer owns one reference; 0
	/// gives an empty pointer with no call.
	/// </summary>
	public static unsafe void Construct(ATL.CComPtrBase* @this, int lp)
	{
		*(int*)@this = lp;
		if (lp != 0)
			((delegate* unmanaged[Cdecl]<void*, uint>)VtableEntry(lp, 1))((void*)lp);
	}

	/// <summary>
	/// Drops the owned reference through ReleaseInterface; the stored pointer is left as it was.
	/// </summary>
	public static unsafe void Destroy(ATL.CComPtrBase_IUnknown* @this)
	{
		ReleaseInterface((int*)@this);
	}

	/// <summary>
	/// +0 holds the array's base address, and element nIndex lies 4 bytes per index past it; for
	/// example, index 3 is base + 12.
	/// </summary>
	public static unsafe sbyte** GetAt(ATL.CSimpleArray* @this, int nIndex)
	{
		return (sbyte**)(*(int*)@this + nIndex * 4);
	}

	public static unsafe void Construct(ATL.CComPtrBase_IUnknown* @this, IUnknown* lp)
	{
		Construct((ATL.CComPtrBase*)@this, (int)lp);
	}

	/// <summary>
	/// The struct is a 4-byte pointer followed by a 128-byte inline buffer. Up to 128 bytes use
	/// that buffer at +4, and more go to AllocateHeap; either way the pointer stored at +0 is
	/// returned. For example, 100 gives this + 4 and 200 gives heap memory.
	/// </summary>
	public static unsafe sbyte* AllocateBytes(ATL.CTempBuffer* @this, uint nElements)
	{
		if (nElements > 128u)
			AllocateHeap(@this, nElements);
		else
			*(int*)@this = (int)((byte*)@this + 4);
		return (sbyte*)*(int*)@this;
	}

	/// <summary>
	/// Attaches a new, empty block with no room for characters, taken from the given manager.
	/// </summary>
	public static unsafe ATL.CSimpleStringT* Construct(ATL.CSimpleStringT* @this, ATL.IAtlStringMgr* pStringMgr)
	{
		Attach(@this, Allocate(pStringMgr, 0));
		return @this;
	}

	/// <summary>
	/// Starts empty, then SetString copies nLength characters of pch.
	/// </summary>
	public static unsafe ATL.CSimpleStringT* Construct(ATL.CSimpleStringT* @this, sbyte* pch, int nLength, ATL.IAtlStringMgr* pStringMgr)
	{
		Construct(@this, pStringMgr);
		SetString(@this, pch, nLength);
		return @this;
	}

	/// <summary>
	/// Allocates 4 bytes once and returns that same address on every later call; the address only
	/// serves to tag blocks and is passed on to Allocate.
	/// </summary>
	public static unsafe ATL.IAtlStringMgr* GetDefaultManager()
	{
		if (defaultManager == 0)
			defaultManager = (int)malloc(4u);
		return (ATL.IAtlStringMgr*)defaultManager;
	}

	public static unsafe int Compare(ATL.CStringT* str1, sbyte* psz2)
	{
		return StringCompare(GetString((ATL.CSimpleStringT*)str1), psz2);
	}

	/// <summary>
	/// Writes the length at +4 and a 0 at index nLength. nLength must fit the allocated size and
	/// the block must not be shared; Truncate calls GetBuffer before it for that.
	/// </summary>
	public static unsafe void SetLength(ATL.CSimpleStringT* @this, int nLength)
	{
		*(int*)((byte*)GetData(@this) + 4) = nLength;
		GetString(@this)[nLength] = 0;
	}

	public static unsafe void Truncate(ATL.CSimpleStringT* @this, int nNewLength)
	{
		GetBuffer(@this, nNewLength);
		SetLength(@this, nNewLength);
	}

	/// <summary>
	/// Returns the same block, so a caller can attach it to a second string.
	/// </summary>
	public static unsafe ATL.CStringData* AddRef(ATL.CStringData* @this)
	{
		InterlockedIncrement((int*)((byte*)@this + 12));
		return @this;
	}

	/// <summary>
	/// A shared block is released and this string gets a fresh empty one from the manager read at
	/// +0; that read after Release still works because a shared block survives one release. An
	/// unshared block is emptied in place and keeps its capacity.
	/// </summary>
	public static unsafe void Empty(ATL.CSimpleStringT* @this)
	{
		ATL.CStringData* pData = GetData(@this);
		if (IsShared(pData))
		{
			Release(pData);
			Construct(@this, (ATL.IAtlStringMgr*)*(int*)pData);
		}
		else
			SetLength(@this, 0);
	}

	/// <summary>
	/// Allocates nLength characters from the old block's manager and copies length + 1 bytes, the
	/// characters and the terminator. For example, "abc" copies 4 bytes. It then releases the old
	/// block and attaches the new one, so nLength must be at least the old length.
	/// </summary>
	public static unsafe void Fork(ATL.CSimpleStringT* @this, int nLength)
	{
		ATL.CStringData* pOld = GetData(@this);
		int length = *(int*)((byte*)pOld + 4);
		ATL.CStringData* pNew = Allocate((ATL.IAtlStringMgr*)*(int*)pOld, nLength);
		memcpy(Data(pNew), Data(pOld), (uint)(length + 1));
		*(int*)((byte*)pNew + 4) = length;
		Release(pOld);
		Attach(@this, pNew);
	}

	/// <summary>
	/// Always forks, whether or not the block is shared.
	/// </summary>
	public static unsafe void Reallocate(ATL.CSimpleStringT* @this, int nLength)
	{
		Fork(@this, nLength);
	}

	// A CStringData for nChars characters, empty, one reference.
	public static unsafe ATL.CStringData* Allocate(ATL.IAtlStringMgr* pStringMgr, int nChars)
	{
		// 16 header bytes, nChars characters and 1 terminator; for example, nChars 10 gives 27
		// bytes.
		ATL.CStringData* pData = (ATL.CStringData*)malloc((uint)(17 + nChars));
		*(int*)pData = (int)pStringMgr;
		*(int*)((byte*)pData + 4) = 0;
		*(int*)((byte*)pData + 8) = nChars;
		*(int*)((byte*)pData + 12) = 1;
		*((sbyte*)pData + 16) = 0;
		return pData;
	}

	public static unsafe _bstr_t* op_Assign(_bstr_t* @this, sbyte* s)
	{
		// Drops the old Data_t first, then stores a new 12-byte Data_t built from s at +0.
		Free(@this);
		*(int*)@this = (int)Construct((_bstr_t.Data_t*)@new(12u), s);
		return @this;
	}

	// Slot n of the vtable of the interface at p: IUnknown's 0 QueryInterface, 1 AddRef, 2 Release, then DSO's (stubs/dso.c).
	public static unsafe void* VtableEntry(int p, int n)
	{
		// The first word of an interface is its vtable pointer, and entry n is read from that
		// table.
		return (*(void***)p)[n];
	}

	/// <summary>
	/// Calls Release (slot 2) on a nonzero pointer; the field keeps its value.
	/// </summary>
	public static unsafe void ReleaseInterface(int* @this)
	{
		if (*@this != 0)
			((delegate* unmanaged[Cdecl]<void*, uint>)VtableEntry(*@this, 2))((void*)*@this);
	}

	// QueryInterface of the IUnknown or IDispatch that a VARIANT holds.
	public static unsafe int QueryVariantInterface(_variant_t* varSrc, _GUID* iid, void** pp)
	{
		*pp = null;
		int p = *(int*)((byte*)varSrc + 8);
		// The variant type at +0 must be 9 or 13 and the pointer at +8 nonzero. Otherwise the
		// failure HRESULT is returned with no call, and *pp stays null.
		if ((*(short*)varSrc != 9 && *(short*)varSrc != 13) || p == 0)
			return -2147467262;
		return ((delegate* unmanaged[Cdecl]<void*, _GUID*, void**, int>)VtableEntry(p, 0))((void*)p, iid, pp);
	}

	// The GUIDs the DSO stand-in answers to: {44534F0k-0000-...}; k 0 the server's class, 1 _Server ... 8 _ICommon.
	public static unsafe _GUID* DsoGuid(int k)
	{
		// The first call allocates 9 × 16 bytes, zeroes them and sets only the first 4 bytes of
		// each GUID. For example, k 3 returns dsoGuids + 48, whose first field is 0x44534F03.
		if (dsoGuids == 0)
		{
			dsoGuids = (int)malloc(144u);
			memset((void*)dsoGuids, 0, 144u);
			for (int i = 0; i < 9; i++)
				*(int*)(dsoGuids + i * 16) = 0x44534F00 + i;
		}
		return (_GUID*)(dsoGuids + k * 16);
	}

	public static unsafe int CreateInstance(_ServerPtr* @this, _GUID* rclsid, IUnknown* pOuter, uint dwClsContext)
	{
		void* p;
		int hr = CoCreateInstance(rclsid, pOuter, dwClsContext, GetServerIID(), &p);
		// Releases any interface held before; on failure (hr < 0) the pointer becomes 0, and hr
		// goes back to the caller.
		Release(@this);
		*(int*)@this = hr < 0 ? 0 : (int)p;
		return hr;
	}

	public static unsafe void Release(_ServerPtr* @this) { ReleaseInterface((int*)@this); }
	public static unsafe void Release(_DatabasePtr* @this) { ReleaseInterface((int*)@this); }
	public static unsafe void Release(_CubePtr* @this) { ReleaseInterface((int*)@this); }
	public static unsafe void Release(_OlapCollectionPtr* @this) { ReleaseInterface((int*)@this); }
	public static unsafe void Release(_DimensionPtr* @this) { ReleaseInterface((int*)@this); }
	public static unsafe void Release(_LevelPtr* @this) { ReleaseInterface((int*)@this); }
	public static unsafe void Release(_CommandPtr* @this) { ReleaseInterface((int*)@this); }
	public static unsafe void Release(_MeasurePtr* @this) { ReleaseInterface((int*)@this); }
	public static unsafe void Release(_ICommonPtr* @this) { ReleaseInterface((int*)@this); }

	/// <summary>
	/// Re-runs Construct over its own value, so AddRef is called on the held interface once more.
	/// </summary>
	public static unsafe void AddRef(_OlapCollectionPtr* @this)
	{
		Construct((ATL.CComPtrBase*)@this, *(int*)@this);
	}

	public static unsafe _OlapCollectionPtr* op_Assign(_OlapCollectionPtr* @this, _OlapCollection* p)
	{
		// For the same pointer nothing happens, which keeps its last reference from being released
		// before it is added back; otherwise the old one is released and the new one AddRef'd.
		if (*(int*)@this != (int)p)
		{
			Release(@this);
			Construct((ATL.CComPtrBase*)@this, (int)p);
		}
		return @this;
	}

	public static unsafe int QueryStdInterfaces(_DatabasePtr* @this, _variant_t* varSrc)
	{
		void* p;
		int hr = QueryVariantInterface(varSrc, GetDatabaseIID(), &p);
		// The interface that QueryInterface returns, already counted by it, goes to Attach; on
		// failure it is null, so the pointer becomes empty.
		Attach(@this, (_Database*)p);
		return hr;
	}

	public static unsafe int QueryStdInterfaces(_CubePtr* @this, _variant_t* varSrc)
	{
		void* p;
		int hr = QueryVariantInterface(varSrc, GetCubeIID(), &p);
		Attach(@this, (_Cube*)p);
		return hr;
	}

	public static unsafe int QueryStdInterfaces(_DimensionPtr* @this, _variant_t* varSrc)
	{
		void* p;
		int hr = QueryVariantInterface(varSrc, GetDimensionIID(), &p);
		Attach(@this, (_Dimension*)p);
		return hr;
	}

	public static unsafe int QueryStdInterfaces(_LevelPtr* @this, _variant_t* varSrc)
	{
		void* p;
		int hr = QueryVariantInterface(varSrc, GetLevelIID(), &p);
		Attach(@this, (_Level*)p);
		return hr;
	}

	public static unsafe int QueryStdInterfaces(_CommandPtr* @this, _variant_t* varSrc)
	{
		void* p;
		int hr = QueryVariantInterface(varSrc, GetCommandIID(), &p);
		Attach(@this, (_Command*)p);
		return hr;
	}

	public static unsafe int QueryStdInterfaces(_MeasurePtr* @this, _variant_t* varSrc)
	{
		void* p;
		int hr = QueryVariantInterface(varSrc, GetMeasureIID(), &p);
		Attach(@this, (_Measure*)p);
		return hr;
	}

	public static unsafe int QueryStdInterfaces(_ICommonPtr* @this, _variant_t* varSrc)
	{
		void* p;
		int hr = QueryVariantInterface(varSrc, GetICommonIID(), &p);
		Attach(@this, (_ICommon*)p);
		return hr;
	}

	/// <summary>
	/// Slot 0 is the server's class; the interface IIDs are slots 1 to 8.
	/// </summary>
	public static unsafe _GUID* IID__Server() { return DsoGuid(1); }
	public static unsafe _GUID* IID__Database() { return DsoGuid(2); }
	public static unsafe _GUID* IID__Cube() { return DsoGuid(3); }
	public static unsafe _GUID* IID__Dimension() { return DsoGuid(4); }
	public static unsafe _GUID* IID__Level() { return DsoGuid(5); }
	public static unsafe _GUID* IID__Command() { return DsoGuid(6); }
	public static unsafe _GUID* IID__Measure() { return DsoGuid(7); }
	public static unsafe _GUID* IID__ICommon() { return DsoGuid(8); }
}
