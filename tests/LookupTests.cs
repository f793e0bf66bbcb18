using System.Collections;
using System.IO;
using TxtTic;
using Xunit;

namespace Editor.Tests
{
	// Search, Anagram, Thesaurus, Full Search, Merge and Encrypt as Form1 calls them.
	public class LookupTests
	{
		private DataFunc df = new DataFunc();
		private ArrayList Lstd;
		private ArrayList Thes;

		public LookupTests()
		{
			Lstd = df.GetList(LoadTests.Shipped("dict.dat"), true);
			Thes = df.GetList(LoadTests.Shipped("thes.dat"), true);
		}

		[Fact]
		public void SearchFindsWildcardMatches()
		{
			Assert.Equal(new object[] { "hello" }, df.GetSel(Lstd, "He..o").ToArray());
		}

		[Fact]
		public void AnagramFindsWordsOfTheSameLetters()
		{
			Assert.Equal(new object[] { "listen", "silent" }, df.GetCom(Lstd, "listen").ToArray());
		}

		[Fact]
		public void ThesaurusFindsTheHeadwordLine()
		{
			Assert.Equal("happy, glad, cheerful, merry, joyful", df.GetSynQ(Thes, "Happy"));
		}

		[Fact]
		public void FullSearchJoinsEveryLineHoldingTheWord()
		{
			string sep = "\r\n-----------------------------------------\r\n";
			Assert.Equal("fast, quick, rapid, swift, speedy" + sep + "quick, fast, swift, rapid, brisk" + sep,
				df.GetSynF(Thes, "swift"));
		}

		[Fact]
		public void MergeWritesTheFirstListThenTheSecond()
		{
			string output = Path.GetTempFileName();
			try
			{
				int n = df.Merge(new ArrayList(new string[] { "b", "a" }), new ArrayList(new string[] { "c" }), output);
				Assert.Equal(3, n);
				Assert.Equal(new object[] { "b", "a", "c" }, df.GetList(output).ToArray());
			}
			finally
			{
				File.Delete(output);
			}
		}

		[Fact]
		public void EncryptedListReadsBackAsTheDictionary()
		{
			string output = Path.GetTempFileName();
			ArrayList plain = new ArrayList(new string[] { "apple", "zebra", "kind, gentle, caring", "A-Z 0-9 ~!@#$%^&*()_+{}|:\"<>?`-=[]\\;',./" });
			try
			{
				Assert.Equal(4, df.MakEnc(plain, output));
				Assert.DoesNotContain("apple", File.ReadAllText(output));
				ArrayList back = df.GetList(output, true);
				Assert.Equal(plain.ToArray(), back.ToArray());
				Assert.Equal(new object[] { "zebra" }, df.GetSel(back, "z*").ToArray());
			}
			finally
			{
				File.Delete(output);
			}
		}

		[Fact]
		public void MatchTellsThePatternFormsApart()
		{
			// '.' stands for one character, and the lengths must agree.
			Assert.True(df.Match("HELLO", "HE..O"));
			Assert.False(df.Match("HELLO", "HE.O"));
			// A trailing '*': the word starts with the rest.
			Assert.True(df.Match("HELLO", "HE*"));
			Assert.False(df.Match("SHELL", "HE*"));
			// A leading '*': the word ends with the rest.
			Assert.True(df.Match("HELLO", "*LO"));
			Assert.False(df.Match("HELLO", "*LL"));
			// One inner '*': the first piece starts the word and the last one ends it.
			Assert.True(df.Match("HELLO", "H*O"));
			Assert.False(df.Match("HELLO", "H*L"));
			Assert.False(df.Match("HELLO", "E*O"));
			Assert.True(df.Match("TEST", "T*T"));
			// '*' at both ends: the rest stands anywhere in the word.
			Assert.True(df.Match("HELLO", "*ELL*"));
			Assert.False(df.Match("HELLO", "*LE*"));
			// Several '*': the pieces stand in order, the first starting the word and, unless a '*' ends
			// the pattern, the last ending it.
			Assert.True(df.Match("HELLO", "H*L*O"));
			Assert.False(df.Match("HELLO", "H*O*L"));
			Assert.False(df.Match("HELLO", "E*L*O"));
			Assert.False(df.Match("HELLO", "H*E*L"));
			Assert.True(df.Match("BECAUSE", "*A*E"));
		}

		[Fact]
		public void AnagramTakesTheSameLengthAndTheSameSetOfLetters()
		{
			ArrayList list = new ArrayList(new string[] { "aab", "ab", "abb", "abc", "baa" });
			Assert.Equal(new object[] { "aab", "abb", "baa" }, df.GetCom(list, "ABA").ToArray());
		}

		[Fact]
		public void ThesaurusQuickSearchStopsAtALineWithNoComma()
		{
			ArrayList list = new ArrayList(new string[] { "alpha, first", "no comma here", "omega, last" });
			Assert.Equal("alpha, first", df.GetSynQ(list, " alpha "));
			Assert.Equal("omega - not found in Thesaurus Quick search", df.GetSynQ(list, "omega"));
		}
	}
}
