using System.Runtime.InteropServices;

// MSSQLCon: the ODBC connection (unixODBC; PostgreSQL stands in for SQL Server here) that makes a view of each source table.
internal partial class Module
{
	// Prints the ODBC diagnostic of a handle: 2 a connection, 3 a statement.
	public static unsafe void PrintDiagnostic(short type, int handle)
	{
		byte* state = stackalloc byte[6];
		byte* text = stackalloc byte[512];
		int native;
		short length;
		SQLGetDiagRec(type, (void*)handle, 1, state, &native, text, 512, &length);
		printf(Literal("ODBC error %s: %s\n"), (sbyte*)state, (sbyte*)text);
	}

	// Connects with the DSN, owner and password; false, with the diagnostic printed, where it can't.
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool Connect(MSSQLCon* @this)
	{
		void* env;
		void* dbc;
		void* stmt;
		SQLAllocEnv(&env);
		*(int*)((byte*)@this + 164) = (int)env;
		SQLAllocConnect(env, &dbc);
		*(int*)((byte*)@this + 168) = (int)dbc;
		if ((SQLConnect(dbc, (byte*)@this + 50, -3, (byte*)@this, -3, (byte*)GetPassword(@this), -3) & ~1) != 0)
		{
			PrintDiagnostic(2, (int)dbc);
			return false;
		}
		SQLAllocHandle(3, dbc, &stmt);
		*(int*)((byte*)@this + 172) = (int)stmt;
		return true;
	}

	public static unsafe void Disconnect(MSSQLCon* @this)
	{
		SQLFreeStmt((void*)*(int*)((byte*)@this + 172), 1);
		SQLDisconnect((void*)*(int*)((byte*)@this + 168));
		SQLFreeConnect((void*)*(int*)((byte*)@this + 168));
		SQLFreeEnv((void*)*(int*)((byte*)@this + 164));
	}

	// Runs a statement, its result left open; false, with the diagnostic printed, where it fails.
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool Execute(MSSQLCon* @this, sbyte* sql)
	{
		int stmt = *(int*)((byte*)@this + 172);
		SQLFreeStmt((void*)stmt, 0);
		if ((SQLExecDirect((void*)stmt, (byte*)sql, -3) & ~1) == 0)
			return true;
		PrintDiagnostic(3, stmt);
		return false;
	}

	// A view <table>_v<number> of each source table, with the table's columns, those of the cube cast to the
	// precision and scale of GetPrecisionAndScale; each pair into Mappings, the fact table's view at +191.
	[return: MarshalAs(UnmanagedType.U1)]
	public static unsafe bool CreateViews(MSASCon* @this)
	{
		MSSQLCon* con = (MSSQLCon*)((byte*)@this + 904);
		void* stmt = (void*)*(int*)((byte*)con + 172);
		sbyte* text = (sbyte*)@new(8192u);
		for (sbyte* view = (sbyte*)*(int*)((byte*)@this + 12); view != null; view = (sbyte*)*(int*)(view + 248))
		{
			sprintf(view + 80, Literal("%s_v%d"), view, GetTableIndex(con, view), 0);
			if (!Execute(con, strcat(strcat(strcpy(text, Literal("SELECT * FROM ")), view), Literal(" WHERE 1 = 0"))))
				return false;
			short cols;
			SQLNumResultCols(stmt, &cols);
			for (ushort i = 1; i <= cols; i++)
			{
				TypeNode* node = (TypeNode*)@new(196u);
				memset(node, 0, 196u);
				short length, type, digits, nullable;
				ulong size;
				SQLDescribeCol(stmt, i, (byte*)node + 4, 172, &length, &type, (uint*)&size, &digits, &nullable);
				*(int*)((byte*)node + 176) = -999;
				AddTypeNode(@this, (MsasViewInfo*)view, node);
			}
			strcat(strcat(strcat(strcpy(text, Literal("DROP VIEW IF EXISTS ")), (sbyte*)con), Literal(".")), view + 80);
			if (!Execute(con, text))
				return false;
			strcat(strcat(strcat(strcat(strcpy(text, Literal("CREATE VIEW ")), (sbyte*)con), Literal(".")), view + 80), Literal(" AS SELECT "));
			for (sbyte* node = (sbyte*)*(int*)(view + 244); node != null; node = (sbyte*)*(int*)(node + 192))
			{
				if (*(short*)(node + 180) != 0)
					sprintf(text + strlen(text), Literal("CAST(%s AS NUMERIC(%d,%d)) AS "), node + 4, *(short*)(node + 180), *(int*)(node + 184));
				strcat(strcat(text, node + 4), *(int*)(node + 192) != 0 ? Literal(", ") : Literal(" FROM "));
			}
			if (!Execute(con, strcat(text, view)))
				return false;
			Mappings* mapping = (Mappings*)@new(164u);
			strcpy((sbyte*)mapping, view);
			strcpy((sbyte*)mapping + 80, view + 80);
			*(int*)((byte*)mapping + 160) = *(int*)((byte*)@this + 900);
			*(int*)((byte*)@this + 900) = (int)mapping;
			if (*(int*)(view + 240) == 0)
				strcpy((sbyte*)@this + 191, view + 80);
		}
		delete(text);
		return true;
	}
}
