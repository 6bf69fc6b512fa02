// The start: reads the settings file (key=value lines), reads the cube, makes the views and writes the XML.
internal partial class Module
{
	public static unsafe int Main(string[] args)
	{
		if (args.Length != 1)
		{
			printf(bio("usage: WindowsLauncher %s\n"), bio("SETTINGS-FILE"), null);
			return 2;
		}
		return bjh(bio(args[0]));
	}

	public static unsafe int bjh(sbyte* path)
	{
		_iobuf* file = fopen(path, bio("r"));
		if (file == null)
		{
			printf(bio("cannot open the settings file %s\n"), path, null);
			return 1;
		}
		MSASCon* con = (MSASCon*)@new(1092u);
		memset((void*)con, 0, 1092u);
		avg((MSSQLCon*)((byte*)con + 904));
		sbyte* line = (sbyte*)@new(1024u);
		while (fgets(line, 1024, file) != null)
		{
			sbyte* key = strtok(line, bio("="));
			sbyte* value = strtok(null, bio("\r\n"));
			if (key == null || value == null || *key == '#')
				continue;
			StringTrim(key);
			StringTrim(value);
			if (stricmp(key, bio("Server")) == 0)
				avo(con, value);
			else if (stricmp(key, bio("Database")) == 0)
				avp(con, value);
			else if (stricmp(key, bio("Cube")) == 0)
				avq(con, value);
			else if (stricmp(key, bio("SQLDSN")) == 0)
				avr(con, value);
			else if (stricmp(key, bio("SQLOwner")) == 0)
				avs(con, value);
			else if (stricmp(key, bio("SQLPassword")) == 0)
				avt(con, value);
			else if (stricmp(key, bio("ModelName")) == 0)
				avu(con, value);
			else if (stricmp(key, bio("MetaName")) == 0)
				avv(con, value);
			else if (stricmp(key, bio("ModelServer")) == 0)
				avz(con, value);
			else if (stricmp(key, bio("ModelDSN")) == 0)
				avw(con, value);
			else if (stricmp(key, bio("ModelUser")) == 0)
				avx(con, value);
			else if (stricmp(key, bio("ModelPassword")) == 0)
				avy(con, value);
			else if (stricmp(key, bio("MetaDSN")) == 0)
				awa(con, value);
			else if (stricmp(key, bio("MetaUser")) == 0)
				awb(con, value);
			else if (stricmp(key, bio("MetaPassword")) == 0)
				awc(con, value);
		}
		fclose(file);
		delete((void*)line);
		if (*((sbyte*)con + 41) == 0 || *((sbyte*)con + 91) == 0 || *((sbyte*)con + 141) == 0 || *((sbyte*)con + 954) == 0
			|| *(int*)((byte*)con + 1084) == 0 || *(int*)((byte*)con + 1088) == 0)
		{
			printf(bio("%s needs Server, Database, Cube, SQLDSN, ModelName and MetaName\n"), path, null);
			return 1;
		}

		CoInitialize(null);
		MSASInfo* info;
		MsasJoinInfo* joins;
		int cDims = biw(con, &info, &joins);
		if (!bjd((MSSQLCon*)((byte*)con + 904)) || !bjg(con))
			return 1;
		bje((MSSQLCon*)((byte*)con + 904));
		sbyte* view = (sbyte*)@new(80u);
		for (int i = 0; i <= cDims; i++)
		{
			if ((i == 0 || *(int*)((byte*)info + i * 92 + 88) > 0) && azc(con, (sbyte*)info + i * 92, view))
				strcpy((sbyte*)info + i * 92, view);
		}
		bhd((XMLGen*)((byte*)con + 1080), info, joins, cDims, (sbyte*)con + 412, (sbyte*)con + 492);
		axe((cq*)((byte*)con + 8));
		axc((co*)((byte*)con + 4));
		axa((cn*)con);
		CoUninitialize();
		return 0;
	}
}
