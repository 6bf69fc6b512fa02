// Reading the cube through DSO (stubs/dso.c stands in for it here) into MSASInfo, a MsasViewInfo for each
// source table with its TypeNode list, and MsasJoinInfo. MSASCon +0 +4 +8: the server, database and cube; +12 the views.
internal partial class Module
{
	// A DSO member by its slot in the vtable: 3 Connect, 4 Name, 5 MDStores, 6 SourceTable or column, 7 JoinClause,
	// 8 Dimensions, 9 Levels, 10 Measures, 11 Commands, 12 ColumnType, 13 Count, 14 Item.
	public static unsafe int bip(int p, int slot, void* a, void* b)
	{
		return ((delegate* unmanaged[Cdecl]<void*, void*, void*, int>)bik(p, slot))((void*)p, a, b);
	}

	public static unsafe void biq(int p, int slot, ATL.cm* str)
	{
		ushort* bstr = null;
		asl(bip(p, slot, &bstr, null));
		bbc(str, bstr);
		SysFreeString(bstr);
	}

	public static unsafe int bir(int p, int slot, cr* coll)
	{
		_OlapCollection* pColl = null;
		int count;
		asl(bip(p, slot, &pColl, null));
		axf(coll, pColl, false);
		asl(bip((int)pColl, 13, &count, null));
		return count;
	}

	// Item nIndex (from 1) of a collection, or the item named name where it is not null.
	public static unsafe int bis(cr* coll, int nIndex, sbyte* name, _variant_t* item)
	{
		_variant_t index;
		asz(&index, nIndex);
		if (name != null)
		{
			*(short*)&index = 8;
			*(int*)((byte*)&index + 8) = (int)bia(name);
		}
		VariantInit((tagVARIANT*)item);
		int hr = bip((int)bbv(coll), 14, &index, item);
		ayd(&index);
		return hr;
	}

	public static unsafe void bix(cr* coll, sbyte* kind, sbyte* name, _variant_t* item)
	{
		int hr = bis(coll, 0, name, item);
		if (hr < 0)
			printf(bio("%s %s not found\n"), kind, name);
		asl(hr);
		axg(coll);
	}

	// A table or column name as the views know it: after the last '.', without quotes or brackets, in lower case.
	public static unsafe void bit(ATL.cm* str)
	{
		sbyte* name = bcw((ATL.cu*)str);
		sbyte* dot;
		while ((dot = strchr(name, '.')) != null)
			name = dot + 1;
		bbc(str, name);
		bbj(bbk(str, bio("\"[] ")));
	}

	// One side of a join, "table"."column".
	public static unsafe void biz(sbyte* side, ATL.cm* table, ATL.cm* column)
	{
		awx(column);
		bit(bbc(column, side));
		awx(table);
		bbc(table, side);
		sbyte* dot = null;
		for (sbyte* p = bcw((ATL.cu*)table); (p = strchr(p, '.')) != null; p++)
			dot = p;
		if (dot != null)
			bdw((ATL.cu*)table, (int)(dot - bcw((ATL.cu*)table)));
		bit(table);
	}

	// The MsasViewInfo of a source table, new for MSASInfo entry nEntry where the table has none yet.
	public static unsafe MsasViewInfo* biu(MSASCon* @this, sbyte* table, int nEntry)
	{
		int* slot = (int*)((byte*)@this + 12);
		while (*slot != 0 && strcmp((sbyte*)*slot, table) != 0)
			slot = (int*)(*slot + 248);
		if (*slot == 0)
		{
			*slot = (int)@new(252u);
			memset((void*)*slot, 0, 252u);
			strcpy((sbyte*)*slot, table);
			*(int*)(*slot + 240) = nEntry;
		}
		return (MsasViewInfo*)*slot;
	}

	// The column of a level or measure, typed by ayr, into the view of its table.
	public static unsafe void biv(MSASCon* @this, MsasViewInfo* pView, int p)
	{
		ATL.cm column;
		awx(&column);
		biq(p, 6, &column);
		bit(&column);
		short type;
		asl(bip(p, 12, &type, null));
		TypeNode* node = (TypeNode*)@new(196u);
		memset((void*)node, 0, 196u);
		strcpy((sbyte*)node + 4, bcw((ATL.cu*)&column));
		*(int*)((byte*)node + 176) = type;
		ayr(@this, type, (int*)((byte*)node + 184), (short*)((byte*)node + 180));
		azb(@this, pView, node);
		awy(&column);
	}

	// The cube's join clause, "fact"."col"="table"."col" AND ..., into the MsasJoinInfo of the dimensions with their own table.
	public static unsafe void biy(MSASCon* @this, MSASInfo* sMsasInfo, MsasJoinInfo* sMsasJoins, int cDims, sbyte* clause)
	{
		for (sbyte* cond = clause; cond != null;)
		{
			sbyte* next = strstr(cond, bio(" AND "));
			if (next != null)
			{
				*next = 0;
				next += 5;
			}
			sbyte* right = strchr(cond, '=');
			if (right != null)
			{
				ATL.cm lt, lc, rt, rc;
				*right = 0;
				biz(cond, &lt, &lc);
				biz(right + 1, &rt, &rc);
				bool factLeft = !bbm(&lt, (sbyte*)@this + 191);
				for (int i = 1; i <= cDims; i++)
				{
					sbyte* dim = (sbyte*)sMsasInfo + i * 92;
					if (*(int*)(dim + 88) == i && bbe(factLeft ? &rt : &lt, dim) == 0)
					{
						strcpy((sbyte*)sMsasJoins + i * 160, bcw((ATL.cu*)(factLeft ? &lc : &rc)));
						strcpy((sbyte*)sMsasJoins + i * 160 + 80, bcw((ATL.cu*)(factLeft ? &rc : &lc)));
					}
				}
				awy(&lt);
				awy(&lc);
				awy(&rt);
				awy(&rc);
			}
			cond = next;
		}
	}

	// Connects the server, finds the database and the cube by name, and reads the cube: [0] the fact table,
	// [1..] the dimensions, +88 as bhd reads it; returns the number of dimensions.
	public static unsafe int biw(MSASCon* @this, MSASInfo** ppInfo, MsasJoinInfo** ppJoins)
	{
		cr coll;
		_variant_t item;
		ATL.cm str;
		awz((cn*)@this, bin(0), null, 23u);
		ushort* name = bia((sbyte*)@this + 41);
		int hr = bip((int)bbo((cn*)@this), 3, name, null);
		SysFreeString(name);
		if (hr < 0)
			printf(bio("server %s does not connect\n"), (sbyte*)@this + 41, null);
		asl(hr);
		bir((int)bbo((cn*)@this), 5, axf(&coll));
		bix(&coll, bio("database"), (sbyte*)@this + 91, &item);
		bbq((co*)((byte*)@this + 4), &item);
		ayd(&item);
		bir((int)bbr((co*)((byte*)@this + 4)), 5, axf(&coll));
		bix(&coll, bio("cube"), (sbyte*)@this + 141, &item);
		bbt((cq*)((byte*)@this + 8), &item);
		ayd(&item);
		int cube = (int)bbu((cq*)((byte*)@this + 8));

		awx(&str);
		biq(cube, 6, &str);
		bit(&str);
		strcpy((sbyte*)@this + 191, bcw((ATL.cu*)&str));
		cr dims;
		int cDims = bir(cube, 8, axf(&dims));
		MSASInfo* info = (MSASInfo*)@new((uint)(cDims + 1) * 92u);
		MsasJoinInfo* joins = (MsasJoinInfo*)@new((uint)(cDims + 1) * 160u);
		memset((void*)info, 0, (uint)(cDims + 1) * 92u);
		memset((void*)joins, 0, (uint)(cDims + 1) * 160u);
		strcpy((sbyte*)info, (sbyte*)@this + 191);
		MsasViewInfo* fact = biu(@this, (sbyte*)@this + 191, 0);
		*(int*)((byte*)info + 84) = bir(cube, 11, axf(&coll));
		axg(&coll);
		*(int*)((byte*)info + 80) = bir(cube, 10, axf(&coll));
		for (int i = 1; i <= *(int*)((byte*)info + 80); i++)
		{
			ee measure;
			asl(bis(&coll, i, null, &item));
			bci(bch(&measure), &item);
			ayd(&item);
			biv(@this, fact, (int)bck(&measure));
			bcj(&measure);
		}
		axg(&coll);

		for (int i = 1; i <= cDims; i++)
		{
			du dim;
			eq common;
			cr levels;
			ATL.cm table;
			sbyte* entry = (sbyte*)info + i * 92;
			asl(bis(&dims, i, null, &item));
			bbx(bbw(&dim), &item);
			bcl(&common, &item);
			ayd(&item);
			biq((int)bcn(&common), 4, &str);
			awx(&table);
			biq((int)bbz(&dim), 6, &table);
			bit(&table);
			int n = bbm(&table, (sbyte*)@this + 191) ? i : 0;
			for (int j = 1; j < i && n > 0; j++)
			{
				if (*(int*)((byte*)info + j * 92 + 88) == j && bbe(&table, (sbyte*)info + j * 92) == 0)
					n = -j;
			}
			*(int*)(entry + 88) = n;
			strcpy(entry, bcw((ATL.cu*)(n > 0 ? &table : &str)));
			MsasViewInfo* view = biu(@this, bcw((ATL.cu*)&table), n > 0 ? i : n < 0 ? -n : 0);
			*(int*)(entry + 80) = bir((int)bbz(&dim), 9, axf(&levels));
			for (int k = 1; k <= *(int*)(entry + 80); k++)
			{
				dt level;
				asl(bis(&levels, k, null, &item));
				bcb(bca(&level), &item);
				ayd(&item);
				biv(@this, view, (int)bcd(&level));
				bcc(&level);
			}
			axg(&levels);
			awy(&table);
			bcm(&common);
			bby(&dim);
		}
		axg(&dims);

		biq(cube, 7, &str);
		biy(@this, info, joins, cDims, bct((ATL.cu*)&str, bcu((ATL.cu*)&str)));
		awy(&str);
		*ppInfo = info;
		*ppJoins = joins;
		return cDims;
	}
}
