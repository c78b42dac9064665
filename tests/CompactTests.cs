/*
 * Tests for the database compaction form. Each test gets its own random temp folder, made in the
 * constructor and deleted in Dispose. The shared log next to the application is deleted first, so
 * checks on the log's contents or absence only see this test's run. Compact fills the path box,
 * passes the expected button captions to Ui.Answer, clicks the compact button and returns what
 * Ui.Answer gave back. Call reaches private instance methods by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DBCompact.My;
using Xunit;

namespace DBCompact.Tests
{
    public class CompactTests : IDisposable
    {
        /// <summary>
        /// GetRandomFileName gives a new name for each test instance, so tests never share database
        /// files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string log = Path.Combine(Application.StartupPath, "CompactDB.log");

        public CompactTests()
        {
            Directory.CreateDirectory(folder);
            // Without this, a log left by an earlier test would break the later checks that the
            // log is missing.
            File.Delete(log);
        }

        public void Dispose()
        {
            // The recursive delete also removes the databases the tests wrote.
            Directory.Delete(folder, true);
        }

        private static List<string> Compact(frm_CompactDb main, string path, params string[] buttons)
        {
            main.txt_Path.Text = path;
            var said = Ui.Answer(buttons);
            main.btn_Compact.PerformClick();
            return said;
        }

        private static object Call(object form, string name, params object[] args)
        {
            // If no private instance method has that name, GetMethod returns null and the call
            // fails. Exceptions thrown by the method arrive wrapped in TargetInvocationException.
            return form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        [Fact]
        public void CompactsEveryDatabaseInTheFolder()
        {
            File.WriteAllText(Path.Combine(folder, "a.mdb"), "a");
            File.WriteAllText(Path.Combine(folder, "b.mdb"), "b");
            // A leftover _TEMP file must be gone after the run, because only a.mdb and b.mdb may
            // remain.
            File.WriteAllText(Path.Combine(folder, "a_TEMP.mdb"), "leftover");
            var main = MyProject.Forms.frm_CompactDb;
            main.Show();

            var said = Compact(main, folder, "Yes", "OK");

            Assert.Equal("Databases compacted successfully!", said.Last());
            Assert.Equal(new[] { "a.mdb", "b.mdb" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            // The compacted file still holds its content "a".
            Assert.Equal("a", File.ReadAllText(Path.Combine(folder, "a.mdb")));
            var lines = File.ReadAllLines(log);
            foreach (var name in new[] { "a.mdb", "b.mdb" })
            {
                var database = Path.Combine(folder, name);
                Assert.Contains("Compacting => " + database, lines);
                Assert.Contains("Compacting completed => " + database, lines);
            }
            // With two databases in the folder, both Maximum and Value end at 3.
            Assert.Equal(3, main.ProgressBar1.Maximum);
            Assert.Equal(3, main.ProgressBar1.Value);
            main.Close();
        }

        [Fact]
        public void WarnsAndLeavesTheFolderAsItIs()
        {
            var main = MyProject.Forms.frm_CompactDb;
            main.Show();
            const string confirm = "Make sure all the programs are closed before compacting the databases!";

            // The cases run in order: empty path, missing path, then a folder with no .mdb files.
            // Each stops at its warning.
            Assert.Equal(new[] { "WARNING! A path must be entered to compact the databases!" }, Compact(main, "", "OK"));
            Assert.Equal(new[] { "WARNING! This path does not exist!" }, Compact(main, Path.Combine(folder, "none"), "OK"));
            Assert.Equal(new[] { confirm, "WARNING! This path does not contain any '.mdb' file!" }, Compact(main, folder, "Yes", "OK"));
            File.WriteAllText(Path.Combine(folder, "a.mdb"), "a");
            // With a database present, answering "No" to the confirmation stops before any work
            // starts.
            Assert.Equal(new[] { confirm }, Compact(main, folder, "No"));

            // None of the stopped runs writes the log or leaves the progress bar visible.
            Assert.False(File.Exists(log));
            Assert.False(main.ProgressBar1.Visible);
            main.Close();
        }

        [Fact]
        public void PasswordFileIsWrittenWhenAbsentAndReadBack()
        {
            var file = Path.Combine(Application.StartupPath, "unip.uep");
            File.Delete(file);
            using (var main = new frm_CompactDb())
            {
                // With no password file present, LeggiFile still returns three ';'-separated
                // fields.
                Assert.Equal(3, ((string)Call(main, "LeggiFile")).Split(';').Length);
            }
            // The file written must not decrypt under a different key.
            Assert.ThrowsAny<Exception>(() => new Simple3Des("another key").DecryptData(File.ReadAllText(file)));
        }

        [Fact]
        public void MissingDatabaseIsNotCompacted()
        {
            var database = Path.Combine(folder, "missing.mdb");
            using (var main = new frm_CompactDb())
            {
                // A missing database makes CompattaDatabase return false. It creates no files and
                // no log.
                Assert.False((bool)Call(main, "CompattaDatabase", database, "password"));
            }
            Assert.Empty(Directory.GetFiles(folder));
            Assert.False(File.Exists(log));
        }
    }
}
