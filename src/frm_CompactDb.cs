/*
 * Compacts every .mdb file in a chosen folder through the Jet engine's COM object, trying each
 * password from an encrypted file in turn. A click on the compact button checks the path, asks for
 * confirmation, reads the password list through LeggiFile, then calls CompattaDatabase for each
 * file and password until one succeeds. CompattaDatabase compacts into a "_TEMP" sibling and swaps
 * it in for the original, logging to CompactDB.log. The password file is created on first read if
 * absent, so CreaFile and LeggiFile must share the same key through crypto.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace DBCompact
{
    public partial class frm_CompactDb : Form
    {

        public frm_CompactDb()
        {
            // Assigning the button properties in InitializeComponent runs their setters, which
            // attach btn_Compact_Click and btn_Browse_Click.
            InitializeComponent();
        }

        /// <summary>
        /// Lives beside the executable, so each install keeps its own password file.
        /// </summary>
        private string FilePw = Application.StartupPath + "\\unip.uep";

        /// <summary>
        /// One instance both encrypts in CreaFile and decrypts in LeggiFile; changing the key makes
        /// an existing file unreadable.
        /// </summary>
        private Simple3Des crypto = new Simple3Des("<ENCRYPTION_KEY>");

        private void btn_Compact_Click(object sender, EventArgs e)
        {
            if (txt_Path.Text != "")
            {
                if (System.IO.Directory.Exists(txt_Path.Text))
                {
                    // Any answer but Yes ends the click with nothing done and no message.
                    if (Interaction.MsgBox("Make sure all the programs are closed before compacting the databases!", Microsoft.VisualBasic.MsgBoxStyle.YesNo, null) == Microsoft.VisualBasic.MsgBoxResult.Yes)
                    {
                        var filesDatabase = System.IO.Directory.GetFiles(txt_Path.Text, "*.mdb");
                        if (filesDatabase.Length > 0)
                        {
                            string[] passDb;
                            try
                            {
                                // A missing, unreadable or undecryptable file throws here and is
                                // reported before any database is touched.
                                passDb = LeggiFile().Split(';');
                            }
                            catch (Exception ex)
                            {
                                Interaction.MsgBox("WARNING! The password file " + FilePw + " cannot be read: " + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.Exclamation, null);
                                return;
                            }
                            ProgressBar1.Visible = true;
                            ProgressBar1.Minimum = 0;
                            ProgressBar1.Value = 0;
                            // Maximum equals the file count and Value rises once per file, so the
                            // bar ends full.
                            ProgressBar1.Maximum = filesDatabase.Length;
                            // No second run may start from the DoEvents call below.
                            btn_Compact.Enabled = false;
                            var done = 0;
                            foreach (var database in filesDatabase)
                            {
                                // A leftover "_TEMP" copy listed here is gone once its database is
                                // compacted, and is no failure.
                                if (!System.IO.File.Exists(database))
                                {
                                    // Each password attempt on a missing file returns false, so
                                    // this file is counted only once.
                                    done += 1;
                                }
                                // Passwords are tried in file order and the loop stops at the
                                // first that compacts. If none fits, the file stays as it was, and
                                // the closing message reports it.
                                foreach (var pass in passDb)
                                {
                                    // Any error, a wrong password included, makes CompattaDatabase
                                    // return false, so the next password is tried.
                                    if (CompattaDatabase(database, pass))
                                    {
                                        done += 1;
                                        break;
                                    }
                                }
                                ProgressBar1.Value += 1;
                                Application.DoEvents();
                            }

                            btn_Compact.Enabled = true;

                            // With 5 files and 4 compacted, the warning reads "1 of 5 databases
                            // could not be compacted".
                            if (done == filesDatabase.Length)
                            {
                                Interaction.MsgBox("Databases compacted successfully!", Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);
                            }
                            else
                            {
                                Interaction.MsgBox("WARNING! " + (filesDatabase.Length - done) + " of " + filesDatabase.Length + " databases could not be compacted, see CompactDB.log!", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, null);
                            }
                        }
                        else
                        {
                            Interaction.MsgBox("WARNING! This path does not contain any '.mdb' file!", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, null);
                        }
                    }
                }
                else
                {
                    Interaction.MsgBox("WARNING! This path does not exist!", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, null);
                }
            }
            else
            {
                Interaction.MsgBox("WARNING! A path must be entered to compact the databases!", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, null);
            }
        }

        /// <summary>
        /// Writes the password list in the format LeggiFile expects: ';'-joined and encrypted with
        /// the same key as crypto.
        /// </summary>
        private void CreaFile()
        {
            string cont = "<DB_PASSWORD_1>;<DB_PASSWORD_2>;<DB_PASSWORD_3>";
            cont = crypto.EncryptData(cont);
            System.IO.File.WriteAllText(FilePw, cont);
        }

        private string LeggiFile()
        {
            // On first use the file is written here, so a read never fails only because the file
            // is absent.
            if (!System.IO.File.Exists(FilePw))
            {
                CreaFile();
            }
            var cont = System.IO.File.ReadAllText(FilePw);
            // The decrypted text is the ';'-joined list that the caller splits into passwords.
            cont = crypto.DecryptData(cont);
            return cont;
        }

        private bool CompattaDatabase(string pathDB, string password)
        {
            try
            {
                if (System.IO.File.Exists(pathDB))
                {
                    // Creates the COM object by its ProgID through late binding, so no interop
                    // assembly is referenced and every call on oJRO is resolved only at run time.
                    dynamic oJRO = Interaction.CreateObject("JRO.JetEngine");
                    // For C:\db\a.mdb this gives C:\db\a_TEMP.mdb in the same folder.
                    var path2 = System.IO.Path.GetDirectoryName(pathDB) + "\\" + System.IO.Path.GetFileNameWithoutExtension(pathDB) + "_TEMP" + System.IO.Path.GetExtension(pathDB);
                    System.IO.File.AppendAllText(Application.StartupPath + "\\CompactDB.log", "Compacting => " + pathDB + "\r\n");
                    // An earlier run's leftover copy is removed first, so the compact has a free
                    // target.
                    if (System.IO.File.Exists(path2))
                    {
                        FileSystem.Kill(path2);
                    }

                    // Source and target use the same password, so the compacted copy keeps it.
                    var cs = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + pathDB + ";User ID=Admin;Jet OLEDB:Database Password=" + password;
                    var cs2 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path2 + ";User ID=Admin;Jet OLEDB:Database Password=" + password;
                    oJRO.CompactDatabase(cs, cs2);
                    oJRO = null;

                    // If no copy was produced, the original stays untouched.
                    if (!System.IO.File.Exists(path2))
                    {
                        return false;
                    }

                    if (System.IO.File.Exists(pathDB))
                    {
                        // File.Copy below does not overwrite, so the original must be gone before
                        // the copy is made.
                        FileSystem.Kill(pathDB);
                    }

                    System.IO.File.Copy(path2, pathDB);
                    // Only after the copy succeeds is the temporary file removed; a failure before
                    // this leaves it for the next run to delete.
                    FileSystem.Kill(path2);
                    System.IO.File.AppendAllText(Application.StartupPath + "\\CompactDB.log", "Compacting completed => " + pathDB + "\r\n");
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // The exception text goes to the same log the caller's closing warning points
                    // to.
                    System.IO.File.AppendAllText(Application.StartupPath + "\\CompactDB.log", ex.Message + "\r\n");
                }
                catch (Exception)
                {
                    // A log that cannot be written leaves the file reported as not compacted.
                }
                return false;
            }
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            DBCompact.frm_PathSelector f = new DBCompact.frm_PathSelector();
            // Shown modally; this method reads nothing back from the dialog before disposing it.
            f.ShowDialog();
            f.Dispose();
        }
    }
}
