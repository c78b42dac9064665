using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace DBCompact
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frm_CompactDb : System.Windows.Forms.Form
	{
		
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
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
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.txt_Path = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.btn_Compact = new System.Windows.Forms.Button();
			this.btn_Browse = new System.Windows.Forms.Button();
			this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			//
			//txt_Path
			//
			this.txt_Path.Location = new System.Drawing.Point(12, 56);
			this.txt_Path.Name = "txt_Path";
			this.txt_Path.Size = new System.Drawing.Size(402, 21);
			this.txt_Path.TabIndex = 0;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(9, 37);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(83, 13);
			this.Label1.TabIndex = 1;
			this.Label1.Text = "Databases path";
			//
			//btn_Compact
			//
			this.btn_Compact.Anchor = (((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Compact.Location = new System.Drawing.Point(228, 105);
			this.btn_Compact.Name = "btn_Compact";
			this.btn_Compact.Size = new System.Drawing.Size(218, 55);
			this.btn_Compact.TabIndex = 2;
			this.btn_Compact.Text = "Compact databases";
			this.btn_Compact.UseVisualStyleBackColor = true;
			//
			//btn_Browse
			//
			this.btn_Browse.Location = new System.Drawing.Point(419, 56);
			this.btn_Browse.Name = "btn_Browse";
			this.btn_Browse.Size = new System.Drawing.Size(27, 21);
			this.btn_Browse.TabIndex = 3;
			this.btn_Browse.Text = "...";
			this.btn_Browse.UseVisualStyleBackColor = true;
			//
			//ProgressBar1
			//
			this.ProgressBar1.Location = new System.Drawing.Point(12, 83);
			this.ProgressBar1.Name = "ProgressBar1";
			this.ProgressBar1.Size = new System.Drawing.Size(402, 16);
			this.ProgressBar1.TabIndex = 4;
			this.ProgressBar1.Visible = false;
			//
			//frm_CompactDb
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ClientSize = new System.Drawing.Size(458, 172);
			this.Controls.Add(this.ProgressBar1);
			this.Controls.Add(this.btn_Browse);
			this.Controls.Add(this.btn_Compact);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.txt_Path);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.Name = "frm_CompactDb";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DBCompact - By Teltavel Srl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private System.Windows.Forms.TextBox _txt_Path;
		internal virtual System.Windows.Forms.TextBox txt_Path {
			get { return _txt_Path; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txt_Path = value; }
		}
		private System.Windows.Forms.Label _Label1;
		internal virtual System.Windows.Forms.Label Label1 {
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}
		private System.Windows.Forms.Button _btn_Compact;
		internal virtual System.Windows.Forms.Button btn_Compact {
			get { return _btn_Compact; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = btn_Compact_Click;
				if (_btn_Compact != null) {
					_btn_Compact.Click -= handler;
				}
				_btn_Compact = value;
				if (_btn_Compact != null) {
					_btn_Compact.Click += handler;
				}
			}
		}

		private System.Windows.Forms.Button _btn_Browse;
		
		internal virtual System.Windows.Forms.Button btn_Browse {
			get { return _btn_Browse; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = btn_Browse_Click;
				if (_btn_Browse != null) {
					_btn_Browse.Click -= handler;
				}
				_btn_Browse = value;
				if (_btn_Browse != null) {
					_btn_Browse.Click += handler;
				}
			}
		}
		private System.Windows.Forms.ProgressBar _ProgressBar1;
		internal virtual System.Windows.Forms.ProgressBar ProgressBar1 {
			get { return _ProgressBar1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ProgressBar1 = value; }
		}
        
    }
}
