/*
 * Dialog for choosing the folder whose databases will be compacted. The user either picks one of
 * two listed programs, which map to fixed install folders, or browses for any folder. Either way
 * the chosen path goes into txt_Path on the frm_CompactDb instance reached through
 * My.MyProject.Forms, and the form closes. The dbPath field carries the choice between the list
 * and the OK button.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DBCompact
{
	[DesignerGenerated()]
	public class frm_PathSelector : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}
		// Required by the Windows Form Designer

		private System.ComponentModel.IContainer components;
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.progList = new System.Windows.Forms.ListBox();
			this.BackgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.btn_BrowseFolders = new System.Windows.Forms.Button();
			this.btn_SelectedProg = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//progList
			//
			this.progList.FormattingEnabled = true;
			this.progList.Items.AddRange(new object[] {
	"COILS",
	"SHARK"
});
			this.progList.Location = new System.Drawing.Point(12, 9);
			this.progList.Name = "progList";
			this.progList.Size = new System.Drawing.Size(260, 82);
			this.progList.TabIndex = 0;
			//btn_BrowseFolders
			//
			this.btn_BrowseFolders.Location = new System.Drawing.Point(12, 94);
			this.btn_BrowseFolders.Name = "btn_BrowseFolders";
			this.btn_BrowseFolders.Size = new System.Drawing.Size(119, 39);
			this.btn_BrowseFolders.TabIndex = 1;
			this.btn_BrowseFolders.Text = "Other...";
			this.btn_BrowseFolders.UseVisualStyleBackColor = true;
			//btn_SelectedProg
			//
			this.btn_SelectedProg.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btn_SelectedProg.Location = new System.Drawing.Point(155, 94);
			this.btn_SelectedProg.Name = "btn_SelectedProg";
			this.btn_SelectedProg.Size = new System.Drawing.Size(117, 39);
			this.btn_SelectedProg.TabIndex = 2;
			this.btn_SelectedProg.Text = "OK";
			this.btn_SelectedProg.UseVisualStyleBackColor = false;
			//frm_PathSelector
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ClientSize = new System.Drawing.Size(284, 141);
			this.Controls.Add(this.btn_SelectedProg);
			this.Controls.Add(this.btn_BrowseFolders);
			this.Controls.Add(this.progList);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Name = "frm_PathSelector";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select a program";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Setting this property moves the SelectedIndexChanged handler from the old list to the
		/// new one, so the assignment in InitializeComponent is what wires the event; the two
		/// button properties below follow the same pattern for Click.
		/// </summary>
		internal virtual System.Windows.Forms.ListBox progList {
			get { return _progList; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = progList_SelectedIndexChanged;
				if (_progList != null) {
					_progList.SelectedIndexChanged -= handler;
				}
				_progList = value;
				if (_progList != null) {
					_progList.SelectedIndexChanged += handler;
				}
			}
		}
		private System.Windows.Forms.ListBox _progList;

		internal virtual System.ComponentModel.BackgroundWorker BackgroundWorker1 {
			get { return _BackgroundWorker1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _BackgroundWorker1 = value; }
		}
		private System.ComponentModel.BackgroundWorker _BackgroundWorker1;

		internal virtual System.Windows.Forms.Button btn_BrowseFolders {
			get { return _btn_BrowseFolders; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = btn_BrowseFolders_Click;
				if (_btn_BrowseFolders != null) {
					_btn_BrowseFolders.Click -= handler;
				}
				_btn_BrowseFolders = value;
				if (_btn_BrowseFolders != null) {
					_btn_BrowseFolders.Click += handler;
				}
			}
		}
		private System.Windows.Forms.Button _btn_BrowseFolders;

		internal virtual System.Windows.Forms.Button btn_SelectedProg {
			get { return _btn_SelectedProg; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = btn_SelectedProg_Click;
				if (_btn_SelectedProg != null) {
					_btn_SelectedProg.Click -= handler;
				}
				_btn_SelectedProg = value;
				if (_btn_SelectedProg != null) {
					_btn_SelectedProg.Click += handler;
				}
			}
		}
		private System.Windows.Forms.Button _btn_SelectedProg;

		/// <summary>
		/// Holds the chosen database folder and is shared by the three handlers; an empty string
		/// means nothing has been chosen yet.
		/// </summary>
		private string dbPath;

		public frm_PathSelector()
		{
			dbPath = "";
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// A cancelled dialog leaves dbPath and the form unchanged. The dialog is disposed on both
		/// paths, including after Close.
		/// </summary>
		void btn_BrowseFolders_Click(System.Object sender, System.EventArgs e)
		{
			var fbd = new FolderBrowserDialog();
			fbd.Description = "Choose the databases path";
			if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				dbPath = fbd.SelectedPath;
				My.MyProject.Forms.frm_CompactDb.txt_Path.Text = dbPath;
				this.Close();
			}
			fbd.Dispose();
		}

		/// <summary>
		/// Each known list entry maps to its fixed install folder. Any other entry leaves the
		/// previous dbPath in place.
		/// </summary>
		void progList_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			var sel = progList.SelectedItem.ToString();
			switch (sel) {
				case "COILS":
					dbPath = @"C:\Program Files (x86)\Unilab Coils 6.0";
					break;
				case "SHARK":
					dbPath = @"C:\Program Files (x86)\Shark_25\Database";
					break;
			}
		}

		/// <summary>
		/// Hands off the path only when the list or the browse dialog has set one; otherwise the
		/// form stays open and shows a prompt.
		/// </summary>
		void btn_SelectedProg_Click(System.Object sender, System.EventArgs e)
		{
			if (dbPath != "") {
				My.MyProject.Forms.frm_CompactDb.txt_Path.Text = dbPath;
				this.Close();
			} else {
				Interaction.MsgBox("Select a program or browse other folders by clicking 'Other...'", MsgBoxStyle.OkOnly, null);
			}
		}
	}
}
