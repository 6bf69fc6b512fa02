// XMLGen: the two metadata files that Generate writes, <model name>.xml and <meta name>.xml; the FILE* at +0.
internal partial class Module
{
	/// <summary>
	/// The field at +8 holds the meta name and the field at +4 holds the model name, so fMeta picks
	/// which of the two files this call starts.
	/// </summary>
	public static unsafe void WriteHeader(XMLGen* @this, bool fMeta, sbyte* szDSN, sbyte* szUID)
	{
		sbyte* name = GetString((_bstr_t.Data_t*)*(int*)((byte*)@this + (fMeta ? 8 : 4)));
		// The buffer holds strlen plus the four characters of ".xml" plus the terminator, so
		// "SalesModel" (10 characters) gets 15 bytes.
		sbyte* path = stackalloc sbyte[(int)strlen(name) + 5];
		strcat(strcpy(path, name), Literal(".xml"));
		*(int*)@this = (int)fopen(path, Literal("w"));
		// A failed open prints the path and raises a COM error, so no write below runs on a null
		// stream.
		if (*(int*)@this == 0)
		{
			printf(Literal("cannot write %s\n"), path, null);
			_com_issue_error(-2147024891);
		}
		int now;
		time(&now);
		// asctime's text ends in a newline, so "-->" lands on the line after the time.
		fprintf((_iobuf*)*(int*)@this, Literal("<?xml version=\"1.0\"?>\n<!-- written %s-->\n<Metadata name=\"%s\" dsn=\"%s\" user=\"%s\">\n"), asctime(localtime(&now)), name, szDSN, szUID);
		// Only the meta file opens <Tables>, and WriteTablesEnd has to close it before
		// WriteFooter.
		if (fMeta)
			fprintf((_iobuf*)*(int*)@this, Literal("  <Tables>\n"), null, null, null, null);
	}

	public static unsafe void WriteFactTable(XMLGen* @this, MSASInfo* pFact)
	{
		fprintf((_iobuf*)*(int*)@this, Literal("  <FactTable commands=\"%d\" name=\"%s\"/>\n"), *(int*)((byte*)pFact + 84), (sbyte*)pFact, null);
	}

	public static unsafe void WriteTable(XMLGen* @this, MSASInfo* pDim)
	{
		fprintf((_iobuf*)*(int*)@this, Literal("  <Table levels=\"%d\" name=\"%s\"/>\n"), *(int*)((byte*)pDim + 80), (sbyte*)pDim, null);
	}

	public static unsafe void WriteMeasures(XMLGen* @this, int cMeasures)
	{
		fprintf((_iobuf*)*(int*)@this, Literal("  <Measures count=\"%d\"/>\n"), cMeasures, null, null);
	}

	public static unsafe void WriteJoins(XMLGen* @this, MsasJoinInfo* sMsasJoins, MSASInfo* sMsasInfo, int cDims, sbyte* szUID)
	{
		// Entry 0 of both arrays is the fact table, so dimensions run from 1 to cDims inclusive
		// and each array needs cDims + 1 entries, of 92 and 160 bytes.
		for (int i = 1; i <= cDims; i++)
		{
			// Only entries whose value at +88 is positive get a join: with 0, 1, 0, -1 there, only
			// entry 1 does.
			if (*(int*)((byte*)sMsasInfo + i * 92 + 88) > 0)
			{
				fprintf((_iobuf*)*(int*)@this, Literal("  <Join table=\"%s.%s\" column=\"%s\""), szUID, (sbyte*)sMsasInfo + i * 92, (sbyte*)sMsasJoins + i * 160 + 80, null);
				// The join entry's text at +80 is the dimension-side column and its text at +0 is
				// the fact-side column.
				fprintf((_iobuf*)*(int*)@this, Literal(" factTable=\"%s.%s\" factColumn=\"%s\"/>\n"), szUID, (sbyte*)sMsasInfo, (sbyte*)sMsasJoins + i * 160, null);
			}
		}
	}

	public static unsafe void WriteLogicalTable(XMLGen* @this, MSASInfo* pTable)
	{
		fprintf((_iobuf*)*(int*)@this, Literal("    <LogicalTable name=\"%s\"/>\n"), (sbyte*)pTable, null, null, null);
	}

	public static unsafe void WriteDimension(XMLGen* @this, MSASInfo* pParent, sbyte* szName, int nDim)
	{
		fprintf((_iobuf*)*(int*)@this, Literal("    <Dimension number=\"%d\" name=\"%s\" table=\"%s\"/>\n"), nDim, szName, (sbyte*)pParent);
	}

	public static unsafe void WriteTablesEnd(XMLGen* @this)
	{
		fprintf((_iobuf*)*(int*)@this, Literal("  </Tables>\n"), null, null, null, null);
	}

	public static unsafe void WriteFooter(XMLGen* @this)
	{
		fprintf((_iobuf*)*(int*)@this, Literal("</Metadata>\n"), null, null, null, null);
		// After closing, the handle slot is cleared so it no longer holds the closed stream.
		fclose((_iobuf*)*(int*)@this);
		*(int*)@this = 0;
	}
}
