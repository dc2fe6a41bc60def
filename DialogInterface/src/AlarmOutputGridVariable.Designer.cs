namespace DialogInterface {
    partial class AlarmOutputGridVariable {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Code généré par le Concepteur de composants
        private void InitializeComponent() {
            this.grid1 = new GalraRo.VstGridV01();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.AutoAdjustLastColWidth = false;
            this.grid1.AutoAdjustLineHeight = true;
            this.grid1.AutoHideScrollbar = false;
            this.grid1.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.grid1.BorderSize = 0;
            this.grid1.GridBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.grid1.GridFont = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid1.HeaderBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.grid1.HeaderForeColor = global::System.Drawing.Color.Black;
            this.grid1.HighlightBackground = true;
            this.grid1.HotTrack = false;
            this.grid1.LineBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.grid1.Location = new global::System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.Size = new global::System.Drawing.Size(670, 262);
            this.grid1.TabIndex = 1;
            this.grid1.LineSelected += new VstPublicDelegates.SimpleEventHandler(this.grid1_LineSelected);
            this.grid1.CellChanged += new VstPublicDelegates.GridEventHandler(this.grid1_CellChanged);
            // 
            // AlarmOutputGridVariable
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.grid1);
            this.Font = new global::System.Drawing.Font("Tahoma", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AlarmOutputGridVariable";
            this.Size = new global::System.Drawing.Size(676, 447);
            this.Load += new global::System.EventHandler(this.AlarmOutputGridVariable_Load);
            this.Resize += new System.EventHandler(this.AlarmOutputGridVariable_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private GalraRo.VstGridV01 grid1;
    }
}
