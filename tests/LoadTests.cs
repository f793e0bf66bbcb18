/*
 * Checks that dict.dat and thes.dat beside the test binaries read back through GetList with the
 * flag set as sorted lines of the expected form. It also checks that GetBigStr returns a file's
 * text unchanged, mixed line endings included. Shipped is shared with the other test classes to
 * find those files.
 */
using System;
using System.Collections;
using System.IO;
using TxtTic;
using Xunit;

namespace Editor.Tests
{
	// The shipped word files and the document as Form1 loads them.
	public class LoadTests
	{
		/// <summary>
		/// Resolves against the test run's base directory, so the word files must be copied beside
		/// the test assembly.
		/// </summary>
		public static string Shipped(string name)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
		}

		[Fact]
		public void ShippedDictionaryReadsBackAsSortedPlainWords()
		{
			ArrayList words = new DataFunc().GetList(Shipped("dict.dat"), true);
			Assert.True(words.Count >= 200);
			AssertSortedLines(words, "^[a-z]+$");
			Assert.Contains("hello", words.ToArray());
		}

		[Fact]
		public void ShippedThesaurusReadsBackAsSortedHeadwordLines()
		{
			ArrayList lines = new DataFunc().GetList(Shipped("thes.dat"), true);
			Assert.True(lines.Count >= 24);
			AssertSortedLines(lines, "^[a-z]+(, [a-z]+)+$");
		}

		private static void AssertSortedLines(ArrayList lines, string pattern)
		{
			for(int i = 0; i < lines.Count; i++)
			{
				Assert.Matches(pattern, (string)lines[i]);
				if(i > 0)
				{
					// A strict ordinal "< 0" also rejects duplicates, since equal neighbours
					// compare as 0.
					Assert.True(string.CompareOrdinal((string)lines[i - 1], (string)lines[i]) < 0);
				}
			}
		}

		[Fact]
		public void GetBigStrReturnsTheWholeFile()
		{
			string path = Path.GetTempFileName();
			// Mixed "\n" and "\r\n" endings show that no line-ending conversion takes place.
			string text = "first line\nsecond line\r\nthird line\n";
			File.WriteAllText(path, text);
			try
			{
				Assert.Equal(text, new DataFunc().GetBigStr(path));
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
