namespace ClientInterface
{
   partial class NotificationPanelServers
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose( bool disposing )
      {
         if( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            this.emptyListBox1 = new System.Windows.Forms.PictureBox();
            this.Grid1 = new GalraRo.VstGridV01();
            ((System.ComponentModel.ISupportInitialize)(this.emptyListBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // emptyListBox1
            // 
            this.emptyListBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.emptyListBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.emptyListBox1.Location = new System.Drawing.Point(239, 246);
            this.emptyListBox1.Name = "emptyListBox1";
            this.emptyListBox1.Size = new System.Drawing.Size(117, 105);
            this.emptyListBox1.TabIndex = 36;
            this.emptyListBox1.TabStop = false;
            this.emptyListBox1.Visible = false;
            // 
            // Grid1
            // 
            this.Grid1.AutoAdjustLastColWidth = true;
            this.Grid1.AutoAdjustLineHeight = true;
            this.Grid1.AutoHideScrollbar = true;
            this.Grid1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Grid1.BorderSize = 1;
            this.Grid1.GridBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Grid1.GridFont = new System.Drawing.Font("Tahoma", 10F);
            this.Grid1.HeaderBackColor = System.Drawing.Color.Silver;
            this.Grid1.HeaderForeColor = System.Drawing.Color.Black;
            this.Grid1.HighlightBackground = false;
            this.Grid1.HotTrack = true;
            this.Grid1.LineBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Grid1.Location = new System.Drawing.Point(0, 0);
            this.Grid1.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.Grid1.Name = "Grid1";
            this.Grid1.Size = new System.Drawing.Size(261, 316);
            this.Grid1.TabIndex = 54;
            this.Grid1.TabStop = false;
            this.Grid1.LineSelected += new VstPublicDelegates.SimpleEventHandler(this.Grid1_LineSelected);
            // 
            // NotificationPanelServers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.emptyListBox1);
            this.Controls.Add(this.Grid1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NotificationPanelServers";
            this.Size = new System.Drawing.Size(400, 389);
            this.Load += new System.EventHandler(this.NotificationPanelServers_Load);
            this.Resize += new System.EventHandler(this.NotificationPanelServers_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.emptyListBox1)).EndInit();
            this.ResumeLayout(false);

      }

      private System.Windows.Forms.PictureBox emptyListBox1;
      private GalraRo.VstGridV01 Grid1;
      #endregion

   }
}
