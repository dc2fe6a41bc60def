namespace DialogInterface
{
	partial class AlarmOutputGridFixed
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.grid1 = new GalraRo.VstGridV01();
			this.SuspendLayout();
			// 
			// grid1
			// 
			this.grid1.AutoAdjustLastColWidth = false;
			this.grid1.AutoAdjustLineHeight = true;
			this.grid1.AutoHideScrollbar = true;
			this.grid1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.grid1.BorderSize = 0;
			this.grid1.GridBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.grid1.GridFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grid1.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.grid1.HeaderForeColor = System.Drawing.Color.Black;
			this.grid1.HighlightBackground = false;
			this.grid1.HotTrack = false;
			this.grid1.LineBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.grid1.Location = new System.Drawing.Point(0, 0);
			this.grid1.Name = "grid1";
			this.grid1.Size = new System.Drawing.Size(910, 262);
			this.grid1.TabIndex = 0;
			this.grid1.CellChanged += new VstPublicDelegates.GridEventHandler(this.grid1_CellChanged);
			// 
			// AlarmOutputGridFixed
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.Controls.Add(this.grid1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "AlarmOutputGridFixed";
			this.Size = new System.Drawing.Size(913, 427);
			this.Load += new System.EventHandler(this.AlarmOutputGridFixed_Load);
			this.ResumeLayout(false);
		}

		private GalraRo.VstGridV01 grid1;
	}
}
