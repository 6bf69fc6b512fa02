// Reading the cube through DSO (stubs/dso.c stands in for it here) into MSASInfo, a MsasViewInfo for each
// source table with its TypeNode list, and MsasJoinInfo. MSASCon +0 +4 +8: the server, database and cube; +12 the views.
internal partial class Module
{
	// A DSO member by its slot in the vtable: 3 Connect, 4 Name, 5 MDStores, 6 SourceTable or column, 7 JoinClause,
	// 8 Dimensions, 9 Levels, 10 Measures, 11 Commands, 12 ColumnType, 13 Count, 14 Item.
	public static unsafe int CallMember(int p, int slot, void* a, void* b)
	{
		return ((delegate* unmanaged[Cdecl]<void*, void*, void*, int>)VtableEntry(p, slot))((void*)p, a, b);
	}

	public static unsafe void GetStringMember(int p, int slot, ATL.CStringT* str)
	{
		ushort* bstr = null;
		CheckError(CallMember(p, slot, &bstr, null));
		op_Assign(str, bstr);
		SysFreeString(bstr);
	}

	public static unsafe int GetCollection(int p, int slot, _OlapCollectionPtr* coll)
	{
		_OlapCollection* pColl = null;
		int count;
		CheckError(CallMember(p, slot, &pColl, null));
		Construct(coll, pColl, false);
		CheckError(CallMember((int)pColl, 13, &count, null));
		return count;
	}

	// Item nIndex (from 1) of a collection, or the item named name where it is not null.
	public static unsafe int GetItem(_OlapCollectionPtr* coll, int nIndex, sbyte* name, _variant_t* item)
	{
		_variant_t index;
		Construct(&index, nIndex);
		if (name != null)
		{
			*(short*)&index = 8;
			*(int*)((byte*)&index + 8) = (int)ConvertStringToBSTR(name);
		}
		VariantInit((tagVARIANT*)item);
		int hr = CallMember((int)op_MemberSelection(coll), 14, &index, item);
		Destroy(&index);
		return hr;
	}

	public static unsafe void FindItem(_OlapCollectionPtr* coll, sbyte* kind, sbyte* name, _variant_t* item)
	{
		int hr = GetItem(coll, 0, name, item);
		if (hr < 0)
			printf(Literal("%s %s not found\n"), kind, name);
		CheckError(hr);
		Destroy(coll);
	}

	// A table or column name as the views know it: after the last '.', without quotes or brackets, in lower case.
	public static unsafe void NormalizeName(ATL.CStringT* str)
	{
		sbyte* name = GetString((ATL.CSimpleStringT*)str);
		sbyte* dot;
		while ((dot = strchr(name, '.')) != null)
			name = dot + 1;
		op_Assign(str, name);
		MakeLower(Trim(str, Literal("\"[] ")));
	}

	// One side of a join, "table"."column".
	public static unsafe void SplitJoinSide(sbyte* side, ATL.CStringT* table, ATL.CStringT* column)
	{
		Construct(column);
		NormalizeName(op_Assign(column, side));
		Construct(table);
		op_Assign(table, side);
		sbyte* dot = null;
		for (sbyte* p = GetString((ATL.CSimpleStringT*)table); (p = strchr(p, '.')) != null; p++)
			dot = p;
		if (dot != null)
			Truncate((ATL.CSimpleStringT*)table, (int)(dot - GetString((ATL.CSimpleStringT*)table)));
		NormalizeName(table);
	}

	// The MsasViewInfo of a source table, new for MSASInfo entry nEntry where the table has none yet.
	public static unsafe MsasViewInfo* GetView(MSASCon* @this, sbyte* table, int nEntry)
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

	// The column of a level or measure, typed by GetPrecisionAndScale, into the view of its table.
	public static unsafe void AddColumn(MSASCon* @this, MsasViewInfo* pView, int p)
	{
		ATL.CStringT column;
		Construct(&column);
		GetStringMember(p, 6, &column);
		NormalizeName(&column);
		short type;
		CheckError(CallMember(p, 12, &type, null));
		TypeNode* node = (TypeNode*)@new(196u);
		memset(node, 0, 196u);
		strcpy((sbyte*)node + 4, GetString((ATL.CSimpleStringT*)&column));
		*(int*)((byte*)node + 176) = type;
		GetPrecisionAndScale(@this, type, (int*)((byte*)node + 184), (short*)((byte*)node + 180));
		AddTypeNode(@this, pView, node);
		Destroy(&column);
	}

	// The cube's join clause, "fact"."col"="table"."col" AND ..., into the MsasJoinInfo of the dimensions with their own table.
	public static unsafe void ReadJoins(MSASCon* @this, MSASInfo* sMsasInfo, MsasJoinInfo* sMsasJoins, int cDims, sbyte* clause)
	{
		for (sbyte* cond = clause; cond != null;)
		{
			sbyte* next = strstr(cond, Literal(" AND "));
			if (next != null)
			{
				*next = 0;
				next += 5;
			}
			sbyte* right = strchr(cond, '=');
			if (right != null)
			{
				ATL.CStringT lt, lc, rt, rc;
				*right = 0;
				SplitJoinSide(cond, &lt, &lc);
				SplitJoinSide(right + 1, &rt, &rc);
				bool factLeft = !op_Inequality(&lt, (sbyte*)@this + 191);
				for (int i = 1; i <= cDims; i++)
				{
					sbyte* dim = (sbyte*)sMsasInfo + i * 92;
					if (*(int*)(dim + 88) == i && Compare(factLeft ? &rt : &lt, dim) == 0)
					{
						strcpy((sbyte*)sMsasJoins + i * 160, GetString((ATL.CSimpleStringT*)(factLeft ? &lc : &rc)));
						strcpy((sbyte*)sMsasJoins + i * 160 + 80, GetString((ATL.CSimpleStringT*)(factLeft ? &rc : &lc)));
					}
				}
				Destroy(&lt);
				Destroy(&lc);
				Destroy(&rt);
				Destroy(&rc);
			}
			cond = next;
		}
	}

	// Connects the server, finds the database and the cube by name, and reads the cube: [0] the fact table,
	// [1..] the dimensions, +88 as Generate reads it; returns the number of dimensions.
	public static unsafe int ReadCube(MSASCon* @this, MSASInfo** ppInfo, MsasJoinInfo** ppJoins)
	{
		_OlapCollectionPtr coll;
		_variant_t item;
		ATL.CStringT str;
		Construct((_ServerPtr*)@this, DsoGuid(0), null, 23u);
		ushort* name = ConvertStringToBSTR((sbyte*)@this + 41);
		int hr = CallMember((int)op_MemberSelection((_ServerPtr*)@this), 3, name, null);
		SysFreeString(name);
		if (hr < 0)
			printf(Literal("server %s does not connect\n"), (sbyte*)@this + 41, null);
		CheckError(hr);
		GetCollection((int)op_MemberSelection((_ServerPtr*)@this), 5, Construct(&coll));
		FindItem(&coll, Literal("database"), (sbyte*)@this + 91, &item);
		op_Assign((_DatabasePtr*)((byte*)@this + 4), &item);
		Destroy(&item);
		GetCollection((int)op_MemberSelection((_DatabasePtr*)((byte*)@this + 4)), 5, Construct(&coll));
		FindItem(&coll, Literal("cube"), (sbyte*)@this + 141, &item);
		op_Assign((_CubePtr*)((byte*)@this + 8), &item);
		Destroy(&item);
		int cube = (int)op_MemberSelection((_CubePtr*)((byte*)@this + 8));

		Construct(&str);
		GetStringMember(cube, 6, &str);
		NormalizeName(&str);
		strcpy((sbyte*)@this + 191, GetString((ATL.CSimpleStringT*)&str));
		_OlapCollectionPtr dims;
		int cDims = GetCollection(cube, 8, Construct(&dims));
		MSASInfo* info = (MSASInfo*)@new((uint)(cDims + 1) * 92u);
		MsasJoinInfo* joins = (MsasJoinInfo*)@new((uint)(cDims + 1) * 160u);
		memset(info, 0, (uint)(cDims + 1) * 92u);
		memset(joins, 0, (uint)(cDims + 1) * 160u);
		strcpy((sbyte*)info, (sbyte*)@this + 191);
		MsasViewInfo* fact = GetView(@this, (sbyte*)@this + 191, 0);
		*(int*)((byte*)info + 84) = GetCollection(cube, 11, Construct(&coll));
		Destroy(&coll);
		*(int*)((byte*)info + 80) = GetCollection(cube, 10, Construct(&coll));
		for (int i = 1; i <= *(int*)((byte*)info + 80); i++)
		{
			_MeasurePtr measure;
			CheckError(GetItem(&coll, i, null, &item));
			op_Assign(Construct(&measure), &item);
			Destroy(&item);
			AddColumn(@this, fact, (int)op_MemberSelection(&measure));
			Destroy(&measure);
		}
		Destroy(&coll);

		for (int i = 1; i <= cDims; i++)
		{
			_DimensionPtr dim;
			_ICommonPtr common;
			_OlapCollectionPtr levels;
			ATL.CStringT table;
			sbyte* entry = (sbyte*)info + i * 92;
			CheckError(GetItem(&dims, i, null, &item));
			op_Assign(Construct(&dim), &item);
			Construct(&common, &item);
			Destroy(&item);
			GetStringMember((int)op_MemberSelection(&common), 4, &str);
			Construct(&table);
			GetStringMember((int)op_MemberSelection(&dim), 6, &table);
			NormalizeName(&table);
			int n = op_Inequality(&table, (sbyte*)@this + 191) ? i : 0;
			for (int j = 1; j < i && n > 0; j++)
			{
				if (*(int*)((byte*)info + j * 92 + 88) == j && Compare(&table, (sbyte*)info + j * 92) == 0)
					n = -j;
			}
			*(int*)(entry + 88) = n;
			strcpy(entry, GetString((ATL.CSimpleStringT*)(n > 0 ? &table : &str)));
			MsasViewInfo* view = GetView(@this, GetString((ATL.CSimpleStringT*)&table), n > 0 ? i : n < 0 ? -n : 0);
			*(int*)(entry + 80) = GetCollection((int)op_MemberSelection(&dim), 9, Construct(&levels));
			for (int k = 1; k <= *(int*)(entry + 80); k++)
			{
				_LevelPtr level;
				CheckError(GetItem(&levels, k, null, &item));
				op_Assign(Construct(&level), &item);
				Destroy(&item);
				AddColumn(@this, view, (int)op_MemberSelection(&level));
				Destroy(&level);
			}
			Destroy(&levels);
			Destroy(&table);
			Destroy(&common);
			Destroy(&dim);
		}
		Destroy(&dims);

		GetStringMember(cube, 7, &str);
		ReadJoins(@this, info, joins, cDims, GetBuffer((ATL.CSimpleStringT*)&str, GetLength((ATL.CSimpleStringT*)&str)));
		Destroy(&str);
		*ppInfo = info;
		*ppJoins = joins;
		return cDims;
	}
}
