namespace RALSAREL.Presentation.Controls.Components
{
	partial class RalsarelInput
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblText = new RalsarelLabel();
			this.toolTip1 = new System.Windows.Forms.ToolTip();
			this.tableLayoutPanel8.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel8
			// 
			this.tableLayoutPanel8.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tableLayoutPanel8.ColumnCount = 2;
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel8.Controls.Add(this.panel1, 1, 0);
			this.tableLayoutPanel8.Controls.Add(this.panel2, 0, 0);
			this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel8.Location = new System.Drawing.Point(1, 1);
			this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			this.tableLayoutPanel8.RowCount = 1;
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel8.Size = new System.Drawing.Size(169, 20);
			this.tableLayoutPanel8.TabIndex = 37;
			this.tableLayoutPanel8.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanel8_CellPaint);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(59, 1);
			this.panel1.Margin = new System.Windows.Forms.Padding(1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(109, 18);
			this.panel1.TabIndex = 2;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel2.Controls.Add(this.lblText);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(1, 1);
			this.panel2.Margin = new System.Windows.Forms.Padding(1);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(56, 18);
			this.panel2.TabIndex = 4;
			// 
			// lblText
			// 
			this.lblText.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblText.Appearance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblText.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.lblText.Appearance.Options.UseFont = true;
			this.lblText.Appearance.Options.UseForeColor = true;
			this.lblText.DefaultText = "Simple Ralsarel Label";
			this.lblText.LabelType = RalsarelLabelFunctionType.Text;
			this.lblText.LineLocation = DevExpress.XtraEditors.LineLocation.Right;
			this.lblText.Location = new System.Drawing.Point(2, 1);
			this.lblText.Name = "lblText";
			this.lblText.Padding = new System.Windows.Forms.Padding(1);
			this.lblText.PassEventToParent = false;
			this.lblText.Size = new System.Drawing.Size(26, 16);
			this.lblText.TabIndex = 4;
			this.lblText.Text = "Text";
			// 
			// toolTip1
			// 
			this.toolTip1.ShowAlways = true;
			this.toolTip1.Tag = "";
			// 
			// RalsarelInput
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(100, 100, 100);
			this.Controls.Add(this.tableLayoutPanel8);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "RalsarelInput";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Size = new System.Drawing.Size(171, 22);
			this.tableLayoutPanel8.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Panel panel2;
		private RalsarelLabel lblText;
	}
}
