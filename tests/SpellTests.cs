/*
 * Tests the spell-check parts: building the sound-key file from the shipped dictionary and getting
 * suggestions for a misspelt word, GetSpell's matching rules on a small list, and Form3's
 * double-click handling. Form3 is driven through reflection with the same static fields Form1 sets
 * before showing it.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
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
				// The key file holds one line per dictionary word.
				Assert.Equal(Lstd.Count, Lsndx.Count);

				ArrayList list = df.GetSpell(Lstd, "helo");
				// The suggestions combine as in button2, GetSpell's list then the sounds-alike
				// words, though here without removing duplicates.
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
		public void DoubleClickedSuggestionIsHandedBackAndAnEmptySpotDoesNothing()
		{
			// Form3 reads these statics, so they are set before it is created; they are shared
			// across tests.
			Form1.Slist = new ArrayList(new string[] { "hello", "hill" });
			Form1.tword = "helo";
			Form3 f3 = new Form3();
			f3.Show();
			// Lets the shown form finish layout so the list items have real bounds.
			Application.DoEvents();
			// The handler and list are private, so they are reached by reflection; these names
			// must match Form3's members.
			MethodInfo doubleClick = typeof(Form3).GetMethod("listView1_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
			ListView list = (ListView)typeof(Form3).GetField("listView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f3);

			// Below the last suggestion: nothing is chosen and the dialog stays open.
			doubleClick.Invoke(f3, new object[] { list, new MouseEventArgs(MouseButtons.Left, 2, 20, 100, 0) });
			Assert.True(f3.Visible);

			Rectangle first = list.Items[0].Bounds;
			// Clicks a few pixels inside the first item's bounds so the hit lands on "hello".
			doubleClick.Invoke(f3, new object[] { list, new MouseEventArgs(MouseButtons.Left, 2, first.X + 5, first.Y + 3, 0) });
			Assert.False(f3.Visible);
			// The chosen suggestion ends up in tword, which button2 reads after ShowDialog
			// returns.
			Assert.Equal("hello", Form1.tword);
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
