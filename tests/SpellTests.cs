using System.Collections;
using System.IO;
using TxtTic;
using Xunit;

namespace Editor.Tests
{
	public class SpellTests
	{
		[Fact]
		public void MisspeltWordGetsSuggestionsAndCorrectWordIsFoundAsItself()
		{
			DataFunc df = new DataFunc();
			ArrayList Lstd = df.GetList(LoadTests.Shipped("dict.dat"), true);
			string sndx = Path.GetTempFileName();
			try
			{
				df.MakeSndx(Lstd, sndx);
				ArrayList Lsndx = df.GetList(sndx);
				Assert.Equal(Lstd.Count, Lsndx.Count);

				ArrayList list = df.GetSpell(Lstd, "helo");
				list.AddRange(df.GetSndx(Lstd, Lsndx, "helo"));
				Assert.Contains("hello", list.ToArray());

				Assert.Equal(new object[] { "hello" }, df.GetSpell(Lstd, "hello").ToArray());
			}
			finally
			{
				File.Delete(sndx);
			}
		}

		[Fact]
		public void GetSpellRules()
		{
			DataFunc df = new DataFunc();
			ArrayList Lstd = new ArrayList(new string[] { "bost", "cant", "cask", "cast", "cost", "cyst", "dust" });

			// An exact match returns only itself, though others share its first and last letters.
			Assert.Equal(new object[] { "cost" }, df.GetSpell(Lstd, "cost").ToArray());
			// Candidates share the first letter and the last two letters.
			Assert.Equal(new object[] { "cast", "cost", "cyst" }, df.GetSpell(Lstd, "cust").ToArray());
			// Under two letters gives nothing.
			Assert.Empty(df.GetSpell(new ArrayList(new string[] { "a" }), "a"));
		}
	}
}
