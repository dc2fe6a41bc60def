namespace GalraRo
{
    partial class DorrezoButtonV01
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TheButton = new GalraRo.VstButtonV03();
            this.SuspendLayout();
            // 
            // TheButton
            // 
            this.TheButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.TheButton.CustomInt1 = 0;
            this.TheButton.CustomInt2 = 0;
            this.TheButton.CustomInt3 = 0;
            this.TheButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TheButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.TheButton.Location = new System.Drawing.Point(4, 3);
            this.TheButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.TheButton.Name = "TheButton";
            this.TheButton.Size = new System.Drawing.Size(90, 38);
            this.TheButton.TabIndex = 24;
            this.TheButton.Tag = "";
            this.TheButton.Text = "Button";
            this.TheButton.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.TheButton.ButtonClick += new VstButtonV03.ButtonClickHandler(this.TheButton_ButtonClick);
            // 
            // DorrezoButtonV01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.TheButton);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DorrezoButtonV01";
            this.Size = new System.Drawing.Size(368, 208);
            this.Load += new System.EventHandler(this.DorrezoButtonV01_Load);
            this.EnabledChanged += new System.EventHandler(this.DorrezoButtonV01_EnabledChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private VstButtonV03 TheButton;
    }
}
