/*
 * Tests that start the application and drive the path selector. They use Ui.WhenShown handlers
 * that act on dialogs opened during a blocking click. The tests check what the main form shows
 * first, that a chosen program or a browsed folder goes into the path box, and that confirming
 * with nothing chosen leaves the box unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DBCompact.My;
using Xunit;

namespace DBCompact.Tests
{
    public class PathSelectorTests
    {
        [Fact]
        public void StartOpensTheMainWindow()
        {
            string[] texts = null;
            // The handler reads the control texts and closes the form, so MyApplication.Main can
            // return.
            Ui.WhenShown(f => f is frm_CompactDb, main =>
            {
                texts = main.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                main.Close();
            });
            MyApplication.Main(new string[0]);
            Assert.Subset(texts.ToHashSet(), new[] { "Databases path", "...", "Compact databases" }.ToHashSet());
        }

        [Fact]
        public void PickedProgramFolderGoesIntoThePathBox()
        {
            var main = MyProject.Forms.frm_CompactDb;
            main.Show();
            main.txt_Path.Text = "before";
            frm_PathSelector selector = null;
            List<string> said = null;
            string afterNothingPicked = null;
            // The nested handlers answer the selector in two steps: first OK with nothing
            // selected, then a real choice.
            Ui.WhenShown(f => f.Text == "Select a program", f =>
            {
                selector = (frm_PathSelector)f;
                said = Ui.Answer("OK");
                // This second handler is registered only for the same selector, and only once at
                // least one message has been recorded.
                Ui.WhenShown(s => s == selector && said.Count > 0, s =>
                {
                    afterNothingPicked = main.txt_Path.Text;
                    // Choosing SHARK must put the SHARK database folder into the path box.
                    selector.progList.SelectedItem = "SHARK";
                    Ui.Button(selector, "OK").PerformClick();
                });
                Ui.Button(selector, "OK").PerformClick();
            });
            // The click returns once the selector closes.
            main.btn_Browse.PerformClick();
            Assert.Equal("Select a program or browse other folders by clicking 'Other...'", said.Single());
            Assert.Equal("before", afterNothingPicked);
            Assert.Equal(@"C:\Program Files (x86)\Shark_25\Database", main.txt_Path.Text);
            main.Close();
        }

        [Fact]
        public void BrowsedFolderGoesIntoThePathBox()
        {
            var main = MyProject.Forms.frm_CompactDb;
            main.Show();
            Ui.WhenShown(f => f.Text == "Select a program", selector =>
            {
                Ui.WhenShown(f => f.Text == "Browse For Folder", browser =>
                {
                    var tree = browser.Controls.OfType<TreeView>().Single();
                    // This picks the "Personal" node from among the root node's children.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Personal");
                    Ui.Button(browser, "OK").PerformClick();
                });
                Ui.Button(selector, "Other...").PerformClick();
            });
            main.btn_Browse.PerformClick();
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), main.txt_Path.Text);
            main.Close();
        }
    }
}
