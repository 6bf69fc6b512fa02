// ATL, comutil and _com_ptr_t helpers that module.cs calls, written the way module.cs is:
// a CString points at its characters, a 16-byte CStringData (+0 manager, +4 length, +8 allocated, +12 references) before them.
internal partial class Module
{
	public static uint kd;
	public static bool kb;
	public static int km;
	public static int kg;

	public static uint atk()
	{
		return ati();
	}

	public static unsafe void atq(int hr)
	{
		ATL.CAtlException e;
		_CxxThrowException((void*)atp(&e, hr), null);
	}

	public static unsafe ushort* atz(ATL.CComBSTR* @this)
	{
		ushort* s = (ushort*)*(int*)@this;
		if (s == null)
			return null;
		return SysAllocStringByteLen((sbyte*)s, SysStringByteLen(s));
	}

	public static unsafe void auf(ATL.CHandle* @this, void* h)
	{
		*(int*)@this = (int)h;
	}

	public static unsafe void aup(ATL.CRegKey* @this, HKEY__* hKey)
	{
		*(int*)@this = (int)hKey;
	}

	public static unsafe void aus(ATL.CStringData* @this)
	{
		if (InterlockedDecrement((int*)((byte*)@this + 12)) <= 0)
			free((void*)@this);
	}

	public static unsafe void awh(ATL.cc* @this, int lp)
	{
		*(int*)@this = lp;
		if (lp != 0)
			((delegate* unmanaged[Cdecl]<void*, uint>)bik(lp, 1))((void*)lp);
	}

	public static unsafe void awk(ATL.cd* @this)
	{
		bil((int*)@this);
	}

	public static unsafe sbyte** awt(ATL.cf* @this, int nIndex)
	{
		return (sbyte**)(*(int*)@this + nIndex * 4);
	}

	public static unsafe void axh(ATL.cd* @this, IUnknown* lp)
	{
		awh((ATL.cc*)@this, (int)lp);
	}

	public static unsafe sbyte* axi(ATL.ad* @this, uint nElements)
	{
		if (nElements > 128u)
			axu(@this, nElements);
		else
			*(int*)@this = (int)((byte*)@this + 4);
		return (sbyte*)*(int*)@this;
	}

	public static unsafe ATL.cu* axl(ATL.cu* @this, ATL.IAtlStringMgr* pStringMgr)
	{
		axv(@this, bii(pStringMgr, 0));
		return @this;
	}

	public static unsafe ATL.cu* axl(ATL.cu* @this, sbyte* pch, int nLength, ATL.IAtlStringMgr* pStringMgr)
	{
		axl(@this, pStringMgr);
		bdx(@this, pch, nLength);
		return @this;
	}

	public static unsafe ATL.IAtlStringMgr* axn()
	{
		if (km == 0)
			km = (int)malloc(4u);
		return (ATL.IAtlStringMgr*)km;
	}

	public static unsafe int bbe(ATL.cm* str1, sbyte* psz2)
	{
		return bcz(bcw((ATL.cu*)str1), psz2);
	}

	public static unsafe void bcx(ATL.cu* @this, int nLength)
	{
		*(int*)((byte*)axw(@this) + 4) = nLength;
		bcw(@this)[nLength] = 0;
	}

	public static unsafe void bdw(ATL.cu* @this, int nNewLength)
	{
		bct(@this, nNewLength);
		bcx(@this, nNewLength);
	}

	public static unsafe ATL.CStringData* bea(ATL.CStringData* @this)
	{
		InterlockedIncrement((int*)((byte*)@this + 12));
		return @this;
	}

	public static unsafe void bed(ATL.cu* @this)
	{
		ATL.CStringData* pData = axw(@this);
		if (ayk(pData))
		{
			aus(pData);
			axl(@this, (ATL.IAtlStringMgr*)*(int*)pData);
		}
		else
			bcx(@this, 0);
	}

	public static unsafe void bei(ATL.cu* @this, int nLength)
	{
		ATL.CStringData* pOld = axw(@this);
		int length = *(int*)((byte*)pOld + 4);
		ATL.CStringData* pNew = bii((ATL.IAtlStringMgr*)*(int*)pOld, nLength);
		memcpy(aur(pNew), aur(pOld), (uint)(length + 1));
		*(int*)((byte*)pNew + 4) = length;
		aus(pOld);
		axv(@this, pNew);
	}

	public static unsafe void bej(ATL.cu* @this, int nLength)
	{
		bei(@this, nLength);
	}

	// A CStringData for nChars characters, empty, one reference.
	public static unsafe ATL.CStringData* bii(ATL.IAtlStringMgr* pStringMgr, int nChars)
	{
		ATL.CStringData* pData = (ATL.CStringData*)malloc((uint)(17 + nChars));
		*(int*)pData = (int)pStringMgr;
		*(int*)((byte*)pData + 4) = 0;
		*(int*)((byte*)pData + 8) = nChars;
		*(int*)((byte*)pData + 12) = 1;
		*((sbyte*)pData + 16) = 0;
		return pData;
	}

	public static unsafe _bstr_t* aso(_bstr_t* @this, sbyte* s)
	{
		asr(@this);
		*(int*)@this = (int)ass((_bstr_t.Data_t*)@new(12u), s);
		return @this;
	}

	// Slot n of the vtable of the interface at p: IUnknown's 0 QueryInterface, 1 AddRef, 2 Release, then DSO's (stubs/dso.c).
	public static unsafe void* bik(int p, int n)
	{
		return (*(void***)p)[n];
	}

	public static unsafe void bil(int* @this)
	{
		if (*@this != 0)
			((delegate* unmanaged[Cdecl]<void*, uint>)bik(*@this, 2))((void*)*@this);
	}

	// QueryInterface of the IUnknown or IDispatch that a VARIANT holds.
	public static unsafe int bim(_variant_t* varSrc, _GUID* iid, void** pp)
	{
		*pp = null;
		int p = *(int*)((byte*)varSrc + 8);
		if ((*(short*)varSrc != 9 && *(short*)varSrc != 13) || p == 0)
			return -2147467262;
		return ((delegate* unmanaged[Cdecl]<void*, _GUID*, void**, int>)bik(p, 0))((void*)p, iid, pp);
	}

	// The GUIDs the DSO stand-in answers to: {44534F0k-0000-...}; k 0 the server's class, 1 _Server ... 8 _ICommon.
	public static unsafe _GUID* bin(int k)
	{
		if (kg == 0)
		{
			kg = (int)malloc(144u);
			memset((void*)kg, 0, 144u);
			for (int i = 0; i < 9; i++)
				*(int*)(kg + i * 16) = 0x44534F00 + i;
		}
		return (_GUID*)(kg + k * 16);
	}

	public static unsafe int axo(cn* @this, _GUID* rclsid, IUnknown* pOuter, uint dwClsContext)
	{
		void* p;
		int hr = CoCreateInstance(rclsid, pOuter, dwClsContext, axx(), &p);
		axp(@this);
		*(int*)@this = hr < 0 ? 0 : (int)p;
		return hr;
	}

	public static unsafe void axp(cn* @this) { bil((int*)@this); }
	public static unsafe void axq(co* @this) { bil((int*)@this); }
	public static unsafe void axr(cq* @this) { bil((int*)@this); }
	public static unsafe void axs(cr* @this) { bil((int*)@this); }
	public static unsafe void bdl(du* @this) { bil((int*)@this); }
	public static unsafe void bdn(dt* @this) { bil((int*)@this); }
	public static unsafe void bdp(dz* @this) { bil((int*)@this); }
	public static unsafe void bdr(ee* @this) { bil((int*)@this); }
	public static unsafe void bdt(eq* @this) { bil((int*)@this); }

	public static unsafe void bdk(cr* @this)
	{
		awh((ATL.cc*)@this, *(int*)@this);
	}

	public static unsafe cr* bfx(cr* @this, _OlapCollection* p)
	{
		if (*(int*)@this != (int)p)
		{
			axs(@this);
			awh((ATL.cc*)@this, (int)p);
		}
		return @this;
	}

	public static unsafe int bdi(co* @this, _variant_t* varSrc)
	{
		void* p;
		int hr = bim(varSrc, bfa(), &p);
		bfb(@this, (_Database*)p);
		return hr;
	}

	public static unsafe int bdj(cq* @this, _variant_t* varSrc)
	{
		void* p;
		int hr = bim(varSrc, bfc(), &p);
		bfd(@this, (_Cube*)p);
		return hr;
	}

	public static unsafe int bdm(du* @this, _variant_t* varSrc)
	{
		void* p;
		int hr = bim(varSrc, bfe(), &p);
		bff(@this, (_Dimension*)p);
		return hr;
	}

	public static unsafe int bdo(dt* @this, _variant_t* varSrc)
	{
		void* p;
		int hr = bim(varSrc, bfg(), &p);
		bfh(@this, (_Level*)p);
		return hr;
	}

	public static unsafe int bdq(dz* @this, _variant_t* varSrc)
	{
		void* p;
		int hr = bim(varSrc, bfi(), &p);
		bfj(@this, (_Command*)p);
		return hr;
	}

	public static unsafe int bds(ee* @this, _variant_t* varSrc)
	{
		void* p;
		int hr = bim(varSrc, bfk(), &p);
		bfl(@this, (_Measure*)p);
		return hr;
	}

	public static unsafe int bdu(eq* @this, _variant_t* varSrc)
	{
		void* p;
		int hr = bim(varSrc, bfm(), &p);
		bfn(@this, (_ICommon*)p);
		return hr;
	}

	public static unsafe _GUID* axy() { return bin(1); }
	public static unsafe _GUID* bfq() { return bin(2); }
	public static unsafe _GUID* bfr() { return bin(3); }
	public static unsafe _GUID* bfs() { return bin(4); }
	public static unsafe _GUID* bft() { return bin(5); }
	public static unsafe _GUID* bfu() { return bin(6); }
	public static unsafe _GUID* bfv() { return bin(7); }
	public static unsafe _GUID* bfw() { return bin(8); }
}
