// The start: reads the settings file (key=value lines), reads the cube, makes the views and writes the XML.
internal partial class Module
{
	/// <summary>
	/// Takes exactly one argument, the settings file; otherwise it prints usage and returns 2. The
	/// path becomes a Literal, which lives for the whole run.
	/// </summary>
	public static unsafe int Main(string[] args)
	{
		if (args.Length != 1)
		{
			printf(Literal("usage: WindowsLauncher %s\n"), Literal("SETTINGS-FILE"), null);
			return 2;
		}
		return Run(Literal(args[0]));
	}

	/// <summary>
	/// Returns 1 where the settings, the SQL connection or the views fail, and 0 once the XML is
	/// generated.
	/// </summary>
	public static unsafe int Run(sbyte* path)
	{
		_iobuf* file = fopen(path, Literal("r"));
		if (file == null)
		{
			printf(Literal("cannot open the settings file %s\n"), path, null);
			return 1;
		}
		// Zeroed so that any name never set stays an empty string, which the required-settings
		// check tests by its first byte.
		MSASCon* con = (MSASCon*)@new(1092u);
		memset(con, 0, 1092u);
		// The embedded MSSQLCon at +904 is constructed before the setters write into it.
		Construct((MSSQLCon*)((byte*)con + 904));
		sbyte* line = (sbyte*)@new(1024u);
		while (fgets(line, 1024, file) != null)
		{
			// strtok splits at the first '=', and the value runs to the end of the line, so a
			// value may itself hold '='. Lines without a value, or starting with '#', are skipped,
			// and keys match without regard to case.
			sbyte* key = strtok(line, Literal("="));
			sbyte* value = strtok(null, Literal("\r\n"));
			if (key == null || value == null || *key == '#')
				continue;
			StringTrim(key);
			StringTrim(value);
			if (stricmp(key, Literal("Server")) == 0)
				SetServerName(con, value);
			else if (stricmp(key, Literal("Database")) == 0)
				SetDatabaseName(con, value);
			else if (stricmp(key, Literal("Cube")) == 0)
				SetCubeName(con, value);
			else if (stricmp(key, Literal("SQLDSN")) == 0)
				SetDSN(con, value);
			else if (stricmp(key, Literal("SQLOwner")) == 0)
				SetDBOwner(con, value);
			else if (stricmp(key, Literal("SQLPassword")) == 0)
				SetPassword(con, value);
			else if (stricmp(key, Literal("ModelName")) == 0)
				SetModelName(con, value);
			else if (stricmp(key, Literal("MetaName")) == 0)
				SetMetaName(con, value);
			else if (stricmp(key, Literal("ModelServer")) == 0)
				SetModelServer(con, value);
			else if (stricmp(key, Literal("ModelDSN")) == 0)
				SetModelDSN(con, value);
			else if (stricmp(key, Literal("ModelUser")) == 0)
				SetModelUser(con, value);
			else if (stricmp(key, Literal("ModelPassword")) == 0)
				SetModelPassword(con, value);
			else if (stricmp(key, Literal("MetaDSN")) == 0)
				SetMetaDSN(con, value);
			else if (stricmp(key, Literal("MetaUser")) == 0)
				SetMetaUser(con, value);
			else if (stricmp(key, Literal("MetaPassword")) == 0)
				SetMetaPassword(con, value);
		}
		fclose(file);
		delete(line);
		// Checks the server +41, database +91, cube +141, DSN +954 (the MSSQLCon at +904 plus 50),
		// and the model and meta names at +1084 and +1088 inside the XMLGen at +1080.
		if (*((sbyte*)con + 41) == 0 || *((sbyte*)con + 91) == 0 || *((sbyte*)con + 141) == 0 || *((sbyte*)con + 954) == 0
			|| *(int*)((byte*)con + 1084) == 0 || *(int*)((byte*)con + 1088) == 0)
		{
			printf(Literal("%s needs Server, Database, Cube, SQLDSN, ModelName and MetaName\n"), path, null);
			return 1;
		}

		// COM is initialized before ReadCube creates DSO objects and is uninitialized only after
		// they are released.
		CoInitialize(null);
		MSASInfo* info;
		MsasJoinInfo* joins;
		int cDims = ReadCube(con, &info, &joins);
		if (!Connect((MSSQLCon*)((byte*)con + 904)) || !CreateViews(con))
			return 1;
		Disconnect((MSSQLCon*)((byte*)con + 904));
		sbyte* view = (sbyte*)@new(80u);
		// Entry 0, the fact table, and each dimension with its own table (+88 > 0) take their
		// view's name in place of the table's; the others keep their names.
		for (int i = 0; i <= cDims; i++)
		{
			if ((i == 0 || *(int*)((byte*)info + i * 92 + 88) > 0) && GetViewName(con, (sbyte*)info + i * 92, view))
				strcpy((sbyte*)info + i * 92, view);
		}
		Generate((XMLGen*)((byte*)con + 1080), info, joins, cDims, (sbyte*)con + 412, (sbyte*)con + 492);
		// Releases the cube, the database and the server, in the reverse of the order ReadCube
		// obtained them.
		Destroy((_CubePtr*)((byte*)con + 8));
		Destroy((_DatabasePtr*)((byte*)con + 4));
		Destroy((_ServerPtr*)con);
		CoUninitialize();
		return 0;
	}
}
