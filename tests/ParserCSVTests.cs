/*
 * Checks how ParserCSV.Parse turns lines into rows keyed by header, with default or given
 * separators, header normalizing, blank lines, and empty or duplicate headers.
 */
using Xunit;
using com.evrivo.lib.parsers.csv.Interfaces;

namespace com.evrivo.lib.parsers.csv.Tests
{
	public class ParserCSVTests
	{
		class LowerNormalizer : ICSVHeaderNormalizer
		{
			/// <summary>
			/// A null return drops that column; any other header is lowercased.
			/// </summary>
			public string Normalizer(string value) => value == "Drop" ? null : value.ToLower();
		}

		[Fact]
		public void ParsesWithDefaultSeparators()
		{
			var rows = ParserCSV.Parse("a,b\n1,2\n3");
			Assert.Equal(2, rows.Count);
			Assert.Equal("2", rows[0]["b"]);
			Assert.Equal("3", rows[1]["a"]);
			// A row shorter than the header gets empty strings for its missing fields.
			Assert.Equal("", rows[1]["b"]);
		}

		[Fact]
		public void ParsesWithCallerSeparators()
		{
			var rows = ParserCSV.Parse("a;b\r\n1;2", "\r\n", ";");
			Assert.Equal("2", Assert.Single(rows)["b"]);
		}

		[Fact]
		public void NormalizerRenamesAndDropsHeaders()
		{
			var row = Assert.Single(ParserCSV.Parse("A,Drop,B\n1,2,3", iCSVHeaderNormalizer: new LowerNormalizer()));
			Assert.Equal(new[] { "a", "b" }, row.Keys);
			Assert.Equal("3", row["b"]);
		}

		[Fact]
		public void SkipsEmptyLineAndDropsEmptyHeader()
		{
			// The blank line and the trailing newline produce no rows.
			var row = Assert.Single(ParserCSV.Parse("a,,b\n\n1,2,3\n"));
			Assert.Equal(new[] { "a", "b" }, row.Keys);
			Assert.Equal("3", row["b"]);
		}

		[Fact]
		public void DuplicatedHeaderReadsFirstColumn()
		{
			// The second "a" column does not overwrite the first.
			Assert.Equal("1", Assert.Single(ParserCSV.Parse("a,a\n1,2"))["a"]);
		}
	}
}
