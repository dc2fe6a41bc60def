/*
 * Places one UsageMeter showing 81 percent at 99,99 on a grey background. The meter is added to
 * the components container, which is disposed together with this control.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.Design.Behavior;
using GalraRo.Properties;
using VstPublicDelegates;

namespace GalraRo
{
	public class TestControl2 : UserControl
	{
		private IContainer components;
		private GalraRo.UsageMeter usageMeter1;

		public TestControl2()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
        this.components = new System.ComponentModel.Container();
        this.usageMeter1 = new GalraRo.UsageMeter(this.components);
        this.SuspendLayout();
        // 
        // usageMeter1
        // 
        this.usageMeter1.Location = new System.Drawing.Point(99, 99);
        this.usageMeter1.Name = "usageMeter1";
        this.usageMeter1.Percent = 81;
        this.usageMeter1.Size = new System.Drawing.Size(10, 40);
        this.usageMeter1.TabIndex = 0;
        this.usageMeter1.Text = "usageMeter1";
        // 
        // TestControl2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
        this.Controls.Add(this.usageMeter1);
        this.Name = "TestControl2";
        this.Size = new System.Drawing.Size(287, 278);
        this.ResumeLayout(false);

		}
	}
}
