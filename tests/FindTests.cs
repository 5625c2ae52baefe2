/*
 * Tests the Find window. Calls are matched with * and ? wildcards whatever their case, and the
 * results are listed upper case with a hit count. The Search button is enabled only while the box
 * holds text that is not blank. A search with no match shows a message and reports zero hits.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace JT65LogView.Tests
{
    public class FindTests : AppTest
    {
        [Fact]
        public void WildcardSearchListsTheMatchingCallsWithTheHitCount()
        {
            frmMain main = StartWithLog(WriteLog("jt65hf_log.adi", Qso("K1ABC", "20130504", "1200"), Qso("k1xyz", "20130601", "0830"),
                                                 Qso("G3AAA", "20121224", "2359"), Qso("AK1ABC", "20121225", "0000")));
            Call(main, "searchToolStripMenuItem_Click", null, EventArgs.Empty);
            Form find = OpenForm("frmFind");
            TextBox searchFor = Get<TextBox>(find, "txtSearchFor");
            Button search = Get<Button>(find, "btnSearch");
            Assert.False(search.Enabled);

            // "k1*" matches K1ABC and k1xyz, which is listed as K1XYZ. AK1ABC is not matched, so
            // the pattern must match from the first character.
            searchFor.Text = "k1*";
            Assert.True(search.Enabled);
            Call(find, "btnSearch_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "K1ABC", "K1XYZ" }, Column(Grid(find, "searchDataGrid"), "Call"));
            Assert.Equal("Search results (2 hits):", Get<Label>(find, "lblInfoSearchResults").Text);

            searchFor.Text = "G?AAA";
            Call(find, "btnSearch_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "G3AAA" }, Column(Grid(find, "searchDataGrid"), "Call"));

            searchFor.Text = "  ";
            // Text made only of spaces counts as empty.
            Assert.False(search.Enabled);
        }

        [Fact]
        public void NoMatchSaysSorry()
        {
            StartWithLog(WriteLog("jt65hf_log.adi", Qso("K1ABC", "20130504", "1200")));
            frmFind find = new frmFind();
            find.Show();
            // With no wildcard, "K1AB" must match the whole call, so K1ABC does not count.
            Get<TextBox>(find, "txtSearchFor").Text = "K1AB";
            using (Dialogs dialogs = new Dialogs())
            {
                Call(find, "btnSearch_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { ": Sorry, no match found" }, dialogs.Messages);
            }
            Assert.Equal("Search results (0 hits):", Get<Label>(find, "lblInfoSearchResults").Text);
        }
    }
}
