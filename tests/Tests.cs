/*
 * Each private static method whose name starts with "Test" is found by reflection and invoked, and
 * a thrown exception counts as a failure. Is and Has are the assertions and throw with a message,
 * which Main prints beside the test's name. Most tests build program structures in raw memory and
 * read fields back at byte offsets through Int. Run starts the program as its own process in the
 * shared temp directory, and Psql checks the resulting views in the database. The exit status is 1
 * when any test failed and 0 otherwise.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

// Runs every static method named Test*, under mono with stubs/ set up by ./run, and prints "N passed, N failed".
internal static unsafe class Tests
{
	/// <summary>
	/// Used as the working directory for Run and as the place for settings and XML files, so tests
	/// that read those files find them there.
	/// </summary>
	static string dir = Path.Combine(Path.GetTempPath(), "windowslauncher-tests");

	static int Main()
	{
		int passed = 0, failed = 0;
		Directory.CreateDirectory(dir);
		// NonPublic with Static also returns Main and the helpers, so the name prefix is what
		// selects the tests.
		foreach (MethodInfo test in typeof(Tests).GetMethods(BindingFlags.Static | BindingFlags.NonPublic))
		{
			if (!test.Name.StartsWith("Test"))
				continue;
			try
			{
				// Invoke wraps whatever the test throws in a TargetInvocationException, so the
				// message printed below is the one from Is or Has.
				test.Invoke(null, null);
				passed++;
				Console.WriteLine("ok   " + test.Name);
			}
			catch (TargetInvocationException e)
			{
				failed++;
				Console.WriteLine("FAIL " + test.Name + ": " + e.InnerException.Message);
			}
		}
		// Flushes the C streams so that anything the program printed through printf comes out
		// before the summary line.
		Module.fflush(null);
		Console.WriteLine(passed + " passed, " + failed + " failed");
		return failed == 0 ? 0 : 1;
	}

	static void Is(object expected, object actual, string what)
	{
		// Equals on boxed values also compares their types, so an int never equals a uint or a
		// short; this is why expected values are written in the returned type, as with 10u.
		if (!Equals(expected, actual))
			throw new Exception(what + ": expected " + expected + ", got " + actual);
	}

	static void Has(string text, string part)
	{
		if (!text.Contains(part))
			throw new Exception("no " + part + " in:\n" + text);
	}

	static sbyte* S(string s) => Module.Literal(s);
	static string Str(void* p) => new string((sbyte*)p);
	static string Str(ATL.CStringT* p) => new string(Module.op_Implicit((ATL.CSimpleStringT*)p));
	/// <summary>
	/// Reads a 4-byte int at a byte offset, which is how the tests read struct fields they cannot
	/// name.
	/// </summary>
	static int Int(void* p, int offset) => *(int*)((byte*)p + offset);

	// The program as a process on the sample settings, key=value lines replacing theirs; its status and output.
	static int Run(string change, out string output)
	{
		string settings = Path.Combine(dir, "test.ini");
		// The change line comes after every sample line, so one key=value line can override a
		// sample setting, as Cube=Nowhere does.
		File.WriteAllText(settings, File.ReadAllText("stubs/sample.ini") + change + "\n");
		var start = new ProcessStartInfo("mono", typeof(Module).Assembly.Location + " " + settings)
		{
			UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = dir
		};
		using (Process p = Process.Start(start))
		{
			output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
			// ExitCode can only be read once the process has exited.
			p.WaitForExit();
			return p.ExitCode;
		}
	}

	static string Psql(string sql)
	{
		// -t drops headers, -A gives unaligned output with columns joined by "|" (as in
		// Tea|2.500000), and -c runs the one command; Trim removes the trailing newline.
		var start = new ProcessStartInfo("psql", "\"host=localhost dbname=foodmart user=msas password=msas\" -tAc \"" + sql + "\"")
		{
			UseShellExecute = false, RedirectStandardOutput = true
		};
		using (Process p = Process.Start(start))
			return p.StandardOutput.ReadToEnd().Trim();
	}

	// An MSASCon set up for the sample, as the start sets it up.
	static MSASCon* Sample()
	{
		// The 1092 bytes are zeroed before the MSSQLCon at +904 is constructed, and the setters
		// run only after that.
		MSASCon* con = (MSASCon*)Module.@new(1092u);
		Module.memset(con, 0, 1092u);
		Module.Construct((MSSQLCon*)((byte*)con + 904));
		Module.SetServerName(con, S("localhost"));
		Module.SetDatabaseName(con, S("FoodMart"));
		Module.SetCubeName(con, S("Sales"));
		Module.SetDSN(con, S("FoodMart"));
		Module.SetDBOwner(con, S("msas"));
		Module.SetPassword(con, S("msas"));
		return con;
	}

	static void TestCStringTrimLowerCopyAndAppend()
	{
		ATL.CStringT a, b;
		Module.Construct(&a);
		Module.op_Assign(&a, S(" \"Sales\"  "));
		Module.MakeLower(Module.Trim(&a, S(" \"")));
		Is("sales", Str(&a), "trimmed and in lower case");
		Module.Construct(&b, &a);
		Is(Str(Module.op_Implicit((ATL.CSimpleStringT*)&a)), Str(Module.op_Implicit((ATL.CSimpleStringT*)&b)), "copy");
		// The int at +12 of the string data counts references: it is 2 while b shares a's buffer
		// and falls to 1 once appending to b forks it.
		Is(2, Int(Module.GetData((ATL.CSimpleStringT*)&a), 12), "references of a shared copy");
		Module.op_AdditionAssignment(&b, S("_view_of_the_fact_table"));
		Module.op_AdditionAssignment(&b, S("_number_1"));
		Is("sales", Str(&a), "the original after the copy changed");
		Is("sales_view_of_the_fact_table_number_1", Str(&b), "appended");
		Is(1, Int(Module.GetData((ATL.CSimpleStringT*)&a), 12), "references after the fork");
		Module.op_Assign(&b, &a);
		Is("sales", Str(&b), "assigned");
		// op_Inequality returning false means the string equals "sales".
		Is(false, Module.op_Inequality(&a, S("sales")), "compared");
	}

	static void TestBstrFromCharsAndJoined()
	{
		_bstr_t a, b;
		Module.op_Assign(Module.Construct(&a), S("Sales"));
		Module.op_Assign(Module.Construct(&b), S("Model"));
		_bstr_t.Data_t* joined = Module.Construct((_bstr_t.Data_t*)Module.@new(12u), &a, &b);
		// Joining "Sales" and "Model" gives 5 + 5 = 10 characters.
		Is(10u, Module.Length(joined), "length");
		Is("SalesModel", Str(Module.GetString(joined)), "joined");
	}

	static void TestStringTrim()
	{
		sbyte* s = S("   Sales Cube  \n");
		Module.StringTrim(s);
		Is("Sales Cube", Str(s), "trimmed");
	}

	static void TestGetPrecisionAndScale()
	{
		int scale = -1;
		short precision = -1;
		// Each triple is a type, the expected precision and the expected scale. Both outputs are
		// reset to -1 on each pass, so for type 129 the -1,-1 shows that neither output was set.
		foreach (int[] t in new[] { new[] { 3, 15, 0 }, new[] { 5, 25, 6 }, new[] { 135, 16, 3 }, new[] { 129, -1, -1 } })
		{
			scale = -1;
			precision = -1;
			Module.GetPrecisionAndScale(null, (short)t[0], &scale, &precision);
			Is(t[1] + "," + t[2], precision + "," + scale, "type " + t[0]);
		}
	}

	/// <summary>
	/// Builds a 196-byte node with the name at +4 and the type at +176; the int at +192 links to
	/// the next node.
	/// </summary>
	static TypeNode* Node(string name, int type)
	{
		TypeNode* node = (TypeNode*)Module.@new(196u);
		Module.memset(node, 0, 196u);
		Module.strcpy((sbyte*)node + 4, S(name));
		*(int*)((byte*)node + 176) = type;
		return node;
	}

	static void TestAddTypeNodeReplacesSourceColumnsAndDropsDuplicates()
	{
		MsasViewInfo* view = (MsasViewInfo*)Module.@new(252u);
		Module.memset(view, 0, 252u);
		// The trace gives a-999 b3 c5 d7. The later b 3 and c 5 take the places of the -999 nodes
		// for b and c, b 129 is then dropped as a duplicate, and d is added at the end of the
		// list, which starts at +244.
		foreach (var n in new[] { ("a", -999), ("b", -999), ("c", -999), ("b", 3), ("c", 5), ("b", 129), ("d", 7) })
			Module.AddTypeNode(null, view, Node(n.Item1, n.Item2));
		string list = "";
		for (byte* node = (byte*)Int(view, 244); node != null; node = (byte*)Int(node, 192))
			list += Str(node + 4) + Int(node, 176) + " ";
		Is("a-999 b3 c5 d7 ", list, "columns");
	}

	static void TestGetViewNameFindsViews()
	{
		MSASCon* con = Sample();
		// The fact table's view name is at +191, and the mapping list is at +900, with the source
		// name at +0, the view at +80 and a zero next pointer at +160.
		Module.strcpy((sbyte*)con + 191, S("sales_v0"));
		Mappings* mapping = (Mappings*)Module.@new(164u);
		Module.strcpy((sbyte*)mapping, S("customer"));
		Module.strcpy((sbyte*)mapping + 80, S("customer_v1"));
		*(int*)((byte*)mapping + 160) = 0;
		*(int*)((byte*)con + 900) = (int)mapping;
		sbyte* view = (sbyte*)Module.@new(80u);
		Is(true, Module.GetViewName(con, S("customer"), view) && Str(view) == "customer_v1", "a mapped table");
		Is(true, Module.GetViewName(con, S("sales_v0"), view) && Str(view) == "sales_v0", "the fact table's view");
		Is(false, Module.GetViewName(con, S("product"), view), "a table with no view");
	}

	static void TestGetTableIndexNumbersTables()
	{
		MSSQLCon* sql = (MSSQLCon*)Module.@new(176u);
		Module.memset(sql, 0, 176u);
		Module.Construct(sql);
		// Numbers are handed out in first-seen order, and a repeated name gets its earlier number:
		// sales 0, customer 1, sales again 0, product 2.
		Is("0 1 0 2", Module.GetTableIndex(sql, S("sales")) + " " + Module.GetTableIndex(sql, S("customer")) + " " + Module.GetTableIndex(sql, S("sales")) + " " + Module.GetTableIndex(sql, S("product")), "numbers");
	}

	static void TestGenerateWritesModelAndMeta()
	{
		// 12 bytes: the FILE* at +0 and the two name pointers that WriteHeader reads.
		XMLGen* xml = (XMLGen*)Module.@new(12u);
		Module.memset(xml, 0, 12u);
		Module.SetModelName(xml, S(Path.Combine(dir, "model")));
		Module.SetMetaName(xml, S(Path.Combine(dir, "meta")));
		MSASInfo* info = (MSASInfo*)Module.@new(4 * 92u);
		MsasJoinInfo* joins = (MsasJoinInfo*)Module.@new(4 * 160u);
		Module.memset(info, 0, 4 * 92u);
		Module.memset(joins, 0, 4 * 160u);
		string[] names = { "sales_v0", "customer_v1", "Store", "Gender" };
		int[] tables = { 0, 1, 0, -1 };
		for (int i = 0; i < 4; i++)
		{
			Module.strcpy((sbyte*)info + i * 92, S(names[i]));
			*(int*)((byte*)info + i * 92 + 88) = tables[i];
		}
		*(int*)((byte*)info + 80) = 2;
		*(int*)((byte*)info + 84) = 1;
		*(int*)((byte*)info + 92 + 80) = 3;
		Module.strcpy((sbyte*)joins + 160, S("cust"));
		Module.strcpy((sbyte*)joins + 240, S("id"));
		// With cDims = 3, WriteJoins looks at entries 1 to 3. Only entry 1 has a table number
		// above zero, so it is the only Join; Store (0) and Gender (-1) get none.
		Module.Generate(xml, info, joins, 3, S("FoodMart"), S("msas"));
		string model = File.ReadAllText(Path.Combine(dir, "model.xml")), meta = File.ReadAllText(Path.Combine(dir, "meta.xml"));
		Has(model, "dsn=\"FoodMart\" user=\"msas\">\n  <FactTable commands=\"1\" name=\"sales_v0\"/>\n  <Table levels=\"3\" name=\"customer_v1\"/>\n  <Measures count=\"2\"/>\n"
			+ "  <Join table=\"msas.customer_v1\" column=\"id\" factTable=\"msas.sales_v0\" factColumn=\"cust\"/>\n</Metadata>\n");
		Has(meta, "  <Tables>\n    <LogicalTable name=\"sales_v0\"/>\n    <LogicalTable name=\"customer_v1\"/>\n    <LogicalTable name=\"Store\"/>\n"
			+ "    <Dimension number=\"3\" name=\"Gender\" table=\"customer_v1\"/>\n  </Tables>\n</Metadata>\n");
	}

	static void TestCubeReadsTheRepository()
	{
		MSASCon* con = Sample();
		MSASInfo* info;
		MsasJoinInfo* joins;
		// Four dimensions plus the fact entry at 0, which is why the loop below runs up to i <= 4.
		Is(4, Module.ReadCube(con, &info, &joins), "dimensions");
		string entries = "";
		for (int i = 0; i <= 4; i++)
			entries += Str((byte*)info + i * 92) + " " + Int(info, i * 92 + 80) + " " + Int(info, i * 92 + 88) + ", ";
		Is("sales 2 0, customer 3 1, product 2 2, Gender 1 -1, Store 1 0, ", entries, "entries");
		Is(1, Int(info, 84), "commands");
		Is("customer_id=customer_id product_id=product_id", Str((byte*)joins + 160) + "=" + Str((byte*)joins + 240) + " " + Str((byte*)joins + 320) + "=" + Str((byte*)joins + 400), "joins");
		string views = "";
		// Views are linked from con+12 through the pointer at +248. Within each view, nodes carry
		// a short at +180 and an int at +184.
		for (byte* view = (byte*)Int(con, 12); view != null; view = (byte*)Int(view, 248))
		{
			views += Str(view) + ":";
			for (byte* node = (byte*)Int(view, 244); node != null; node = (byte*)Int(node, 192))
				views += " " + Str(node + 4) + " " + Int(node, 176) + " " + *(short*)(node + 180) + "," + Int(node, 184);
			views += "; ";
		}
		Is("sales: units 3 15,0 amount 5 25,6 store_id 3 15,0; customer: country 129 0,0 city 129 0,0 customer_id 3 15,0 gender 129 0,0; "
			+ "product: category 129 0,0 price 5 25,6; ", views, "views");
	}

	static void TestViewsOverTheSourceTables()
	{
		MSASCon* con = Sample();
		MSASInfo* info;
		MsasJoinInfo* joins;
		Module.ReadCube(con, &info, &joins);
		// && lets CreateViews run only after Connect succeeds, while Disconnect runs either way.
		Is(true, Module.Connect((MSSQLCon*)((byte*)con + 904)) && Module.CreateViews(con), "views made");
		Module.Disconnect((MSSQLCon*)((byte*)con + 904));
		sbyte* view = (sbyte*)Module.@new(80u);
		Is(true, Module.GetViewName(con, S("product"), view) && Str(view) == "product_v2", "the product table's view");
		Is("sales_v0", Str((byte*)con + 191), "the fact table's view");
		Is("Tea|2.500000", Psql("SELECT category, price FROM msas.product_v2 WHERE product_id = 10"), "a row through the view");
	}

	static void TestStartWritesViewsAndXml()
	{
		// Dropping the views first means the count of 3 can only come from this run.
		Psql("DROP VIEW IF EXISTS msas.sales_v0, msas.customer_v1, msas.product_v2");
		Is(0, Run("", out string output), "status, with output " + output);
		Is("3", Psql("SELECT count(*) FROM information_schema.views WHERE table_schema = 'msas' AND table_name IN ('sales_v0', 'customer_v1', 'product_v2')"), "views");
		string model = File.ReadAllText(Path.Combine(dir, "SalesModel.xml")), meta = File.ReadAllText(Path.Combine(dir, "SalesMeta.xml"));
		Has(model, "<Metadata name=\"SalesModel\" dsn=\"FoodMart\" user=\"msas\">\n  <FactTable commands=\"1\" name=\"sales_v0\"/>\n"
			+ "  <Table levels=\"3\" name=\"customer_v1\"/>\n  <Table levels=\"2\" name=\"product_v2\"/>\n  <Measures count=\"2\"/>\n"
			+ "  <Join table=\"msas.customer_v1\" column=\"customer_id\" factTable=\"msas.sales_v0\" factColumn=\"customer_id\"/>\n"
			+ "  <Join table=\"msas.product_v2\" column=\"product_id\" factTable=\"msas.sales_v0\" factColumn=\"product_id\"/>\n</Metadata>\n");
		Has(meta, "<Metadata name=\"SalesMeta\" dsn=\"FoodMart\" user=\"msas\">\n  <Tables>\n    <LogicalTable name=\"sales_v0\"/>\n"
			+ "    <LogicalTable name=\"customer_v1\"/>\n    <LogicalTable name=\"product_v2\"/>\n    <LogicalTable name=\"Store\"/>\n"
			+ "    <Dimension number=\"3\" name=\"Gender\" table=\"customer_v1\"/>\n  </Tables>\n</Metadata>\n");
	}

	static void TestStartErrors()
	{
		// Module.Run is called in-process, so a missing file or a settings file without a cube has
		// to show up as a status of 1 and not as an exception.
		Is(1, Module.Run(S(Path.Combine(dir, "none.ini"))), "a settings file that does not exist");
		File.WriteAllText(Path.Combine(dir, "server.ini"), "Server=localhost\n");
		Is(1, Module.Run(S(Path.Combine(dir, "server.ini"))), "settings with no cube");
		Is(true, Run("Cube=Nowhere", out string output) != 0 && output.Contains("cube Nowhere not found"), "a cube not found: " + output);
		Is(true, Run("SQLDSN=Nowhere", out output) != 0 && output.Contains("ODBC error IM002"), "a DSN that does not connect: " + output);
	}
}
