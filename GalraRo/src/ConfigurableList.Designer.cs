namespace GalraRo
{
    partial class ConfigurableList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurableList));
            this.BtnCustom2 = new VstButtonV03();
            this.BtnCustom1 = new VstButtonV03();
            this.Grid1 = new VstGridV01();
            this.BtnDown = new VstButtonV03();
            this.BtnUp = new VstButtonV03();
            this.BtnDelete = new VstButtonV03();
            this.BtnModify = new VstButtonV03();
            this.BtnAdd = new VstButtonV03();
            this.BtnSmall2 = new VstButtonV03();
            this.BtnSmall1 = new VstButtonV03();
            this.BtnLarge1 = new VstButtonV03();
            this.BtnLarge2 = new VstButtonV03();
            this.SuspendLayout();
            // 
            // BtnCustom2
            // 
            this.BtnCustom2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnCustom2.CustomInt1 = 0;
            this.BtnCustom2.CustomInt2 = 0;
            this.BtnCustom2.CustomInt3 = 0;
            this.BtnCustom2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCustom2.FontUseCustom = false;
            this.BtnCustom2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCustom2.Location = new System.Drawing.Point(277, 168);
            this.BtnCustom2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCustom2.Name = "BtnCustom2";
            this.BtnCustom2.Size = new System.Drawing.Size(90, 38);
            this.BtnCustom2.TabIndex = 5;
            this.BtnCustom2.Tag = "";
            this.BtnCustom2.Text = "Custom 2";
            this.BtnCustom2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCustom2.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnCustom2_ButtonClick);
            // 
            // BtnCustom1
            // 
            this.BtnCustom1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnCustom1.CustomInt1 = 0;
            this.BtnCustom1.CustomInt2 = 0;
            this.BtnCustom1.CustomInt3 = 0;
            this.BtnCustom1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCustom1.FontUseCustom = false;
            this.BtnCustom1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCustom1.Location = new System.Drawing.Point(277, 124);
            this.BtnCustom1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCustom1.Name = "BtnCustom1";
            this.BtnCustom1.Size = new System.Drawing.Size(90, 38);
            this.BtnCustom1.TabIndex = 4;
            this.BtnCustom1.Tag = "";
            this.BtnCustom1.Text = "Custom 1";
            this.BtnCustom1.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCustom1.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnCustom1_ButtonClick);
            // 
            // Grid1
            // 
            this.Grid1.AutoAdjustLastColWidth = true;
            this.Grid1.AutoAdjustLineHeight = true;
            this.Grid1.AutoHideScrollbar = false;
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
            this.Grid1.TabIndex = 0;
            this.Grid1.TabStop = false;
            this.Grid1.LineSelected += new VstPublicDelegates.SimpleEventHandler(this.Grid1_LineSelected);
            // 
            // BtnDown
            // 
            this.BtnDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnDown.CustomInt1 = 0;
            this.BtnDown.CustomInt2 = 0;
            this.BtnDown.CustomInt3 = 0;
            this.BtnDown.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDown.FontUseCustom = false;
            this.BtnDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnDown.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnDown.Icon")));
            this.BtnDown.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnDown.IconDisabled")));
            this.BtnDown.Location = new System.Drawing.Point(277, 278);
            this.BtnDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Size = new System.Drawing.Size(44, 38);
            this.BtnDown.TabIndex = 7;
            this.BtnDown.Tag = "";
            this.BtnDown.Text = "Next";
            this.BtnDown.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnDown.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnDown_ButtonClick);
            // 
            // BtnUp
            // 
            this.BtnUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnUp.CustomInt1 = 0;
            this.BtnUp.CustomInt2 = 0;
            this.BtnUp.CustomInt3 = 0;
            this.BtnUp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnUp.FontUseCustom = false;
            this.BtnUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnUp.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnUp.Icon")));
            this.BtnUp.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnUp.IconDisabled")));
            this.BtnUp.Location = new System.Drawing.Point(277, 234);
            this.BtnUp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Size = new System.Drawing.Size(44, 38);
            this.BtnUp.TabIndex = 6;
            this.BtnUp.Tag = "";
            this.BtnUp.Text = "Prev";
            this.BtnUp.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnUp.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnUp_ButtonClick);
            // 
            // BtnDelete
            // 
            this.BtnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnDelete.CustomInt1 = 0;
            this.BtnDelete.CustomInt2 = 0;
            this.BtnDelete.CustomInt3 = 0;
            this.BtnDelete.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDelete.FontUseCustom = false;
            this.BtnDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnDelete.Location = new System.Drawing.Point(277, 80);
            this.BtnDelete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(90, 38);
            this.BtnDelete.TabIndex = 3;
            this.BtnDelete.Tag = "BTN_DELETE";
            this.BtnDelete.Text = "Delete";
            this.BtnDelete.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnDelete.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnDelete_ButtonClick);
            // 
            // BtnModify
            // 
            this.BtnModify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnModify.CustomInt1 = 0;
            this.BtnModify.CustomInt2 = 0;
            this.BtnModify.CustomInt3 = 0;
            this.BtnModify.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnModify.FontUseCustom = false;
            this.BtnModify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnModify.Location = new System.Drawing.Point(277, 40);
            this.BtnModify.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnModify.Name = "BtnModify";
            this.BtnModify.Size = new System.Drawing.Size(90, 38);
            this.BtnModify.TabIndex = 2;
            this.BtnModify.Tag = "BTN_MODIFY";
            this.BtnModify.Text = "Modify...";
            this.BtnModify.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnModify.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnModify_ButtonClick);
            // 
            // BtnAdd
            // 
            this.BtnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAdd.CustomInt1 = 0;
            this.BtnAdd.CustomInt2 = 0;
            this.BtnAdd.CustomInt3 = 0;
            this.BtnAdd.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdd.FontUseCustom = false;
            this.BtnAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAdd.Location = new System.Drawing.Point(277, 0);
            this.BtnAdd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(90, 38);
            this.BtnAdd.TabIndex = 1;
            this.BtnAdd.Tag = "BTN_ADD";
            this.BtnAdd.Text = "Add...";
            this.BtnAdd.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAdd.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnAdd_ButtonClick);
            // 
            // BtnSmall2
            // 
            this.BtnSmall2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnSmall2.CustomInt1 = 0;
            this.BtnSmall2.CustomInt2 = 0;
            this.BtnSmall2.CustomInt3 = 0;
            this.BtnSmall2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSmall2.FontUseCustom = true;
            this.BtnSmall2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnSmall2.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnSmall2.Icon")));
            this.BtnSmall2.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnSmall2.IconDisabled")));
            this.BtnSmall2.Location = new System.Drawing.Point(463, 240);
            this.BtnSmall2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnSmall2.Name = "BtnSmall2";
            this.BtnSmall2.Size = new System.Drawing.Size(36, 32);
            this.BtnSmall2.TabIndex = 8;
            this.BtnSmall2.Tag = "";
            this.BtnSmall2.Text = "Prev";
            this.BtnSmall2.TextFont = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            // 
            // BtnSmall1
            // 
            this.BtnSmall1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnSmall1.CustomInt1 = 0;
            this.BtnSmall1.CustomInt2 = 0;
            this.BtnSmall1.CustomInt3 = 0;
            this.BtnSmall1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSmall1.FontUseCustom = true;
            this.BtnSmall1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnSmall1.Location = new System.Drawing.Point(426, 2);
            this.BtnSmall1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnSmall1.Name = "BtnSmall1";
            this.BtnSmall1.Size = new System.Drawing.Size(73, 32);
            this.BtnSmall1.TabIndex = 9;
            this.BtnSmall1.Tag = "BTN_ADD";
            this.BtnSmall1.Text = "Add...";
            this.BtnSmall1.TextFont = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            // 
            // BtnLarge1
            // 
            this.BtnLarge1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnLarge1.CustomInt1 = 0;
            this.BtnLarge1.CustomInt2 = 0;
            this.BtnLarge1.CustomInt3 = 0;
            this.BtnLarge1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnLarge1.FontUseCustom = false;
            this.BtnLarge1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnLarge1.Location = new System.Drawing.Point(426, 38);
            this.BtnLarge1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnLarge1.Name = "BtnLarge1";
            this.BtnLarge1.Size = new System.Drawing.Size(90, 38);
            this.BtnLarge1.TabIndex = 10;
            this.BtnLarge1.Tag = "BTN_ADD";
            this.BtnLarge1.Text = "Add...";
            this.BtnLarge1.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // BtnLarge2
            // 
            this.BtnLarge2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnLarge2.CustomInt1 = 0;
            this.BtnLarge2.CustomInt2 = 0;
            this.BtnLarge2.CustomInt3 = 0;
            this.BtnLarge2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnLarge2.FontUseCustom = false;
            this.BtnLarge2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnLarge2.Icon = ((System.Drawing.Icon)(resources.GetObject("BtnLarge2.Icon")));
            this.BtnLarge2.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("BtnLarge2.IconDisabled")));
            this.BtnLarge2.Location = new System.Drawing.Point(463, 278);
            this.BtnLarge2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnLarge2.Name = "BtnLarge2";
            this.BtnLarge2.Size = new System.Drawing.Size(44, 38);
            this.BtnLarge2.TabIndex = 11;
            this.BtnLarge2.Tag = "";
            this.BtnLarge2.Text = "Prev";
            this.BtnLarge2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // ConfigurableList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.BtnLarge2);
            this.Controls.Add(this.BtnLarge1);
            this.Controls.Add(this.BtnSmall1);
            this.Controls.Add(this.BtnSmall2);
            this.Controls.Add(this.BtnCustom2);
            this.Controls.Add(this.BtnCustom1);
            this.Controls.Add(this.Grid1);
            this.Controls.Add(this.BtnDown);
            this.Controls.Add(this.BtnUp);
            this.Controls.Add(this.BtnDelete);
            this.Controls.Add(this.BtnModify);
            this.Controls.Add(this.BtnAdd);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ConfigurableList";
            this.Size = new System.Drawing.Size(541, 358);
            this.Load += new System.EventHandler(this.ConfigurableList_Load);
            this.Resize += new System.EventHandler(this.ConfigurableList_Resize);
            this.ResumeLayout(false);

        }

        private VstGridV01 Grid1;
        private VstButtonV03 BtnDown;
        private VstButtonV03 BtnUp;
        private VstButtonV03 BtnDelete;
        private VstButtonV03 BtnModify;
        private VstButtonV03 BtnAdd;
        private VstButtonV03 BtnCustom1;
        private VstButtonV03 BtnCustom2;
        private VstButtonV03 BtnSmall2;
        private VstButtonV03 BtnSmall1;
        private VstButtonV03 BtnLarge1;
        private VstButtonV03 BtnLarge2;
    }
}
