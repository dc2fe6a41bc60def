using VstComboBoxV03 = GalraRo.DorrezoComboBoxV03;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRo;
using VstPublicDelegates;

namespace DialogInterface {
    partial class VstDualComboBox {
        private IContainer components = null;

        private VstComboBoxV03 Combo0;
        private VstComboBoxV03 Combo1;

        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            this.Combo0 = new VstComboBoxV03();
            this.Combo1 = new VstComboBoxV03();
            this.SuspendLayout();
            //
            // Combo0
            //
            this.Combo0.BackColor = Color.FromArgb( 99, 99, 99 );
            this.Combo0.CheckBoxMode = false;
            this.Combo0.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.Combo0.ForeColor = Color.White;
            this.Combo0.HighlightBackColor = Color.FromArgb( 49, 106, 197 );
            this.Combo0.Highlighted = false;
            this.Combo0.ImageList = null;
            this.Combo0.Location = new Point( 41, 15 );
            this.Combo0.Margin = new Padding( 3, 2, 3, 2 );
            this.Combo0.MaximumSize = new Size( 9999, 24 );
            this.Combo0.MinimumSize = new Size( 40, 24 );
            this.Combo0.Name = "Combo0";
            this.Combo0.NoneString = "None";
            this.Combo0.SelectedIndex = -1;
            this.Combo0.Size = new Size( 280, 24 );
            this.Combo0.TabIndex = 0;
            this.Combo0.TextFont = new Font( "Tahoma", 9.75F );
            this.Combo0.SelectedIndexChanged += new SimpleEventHandler( this.Combo0_SelectedIndexChanged );
            //
            // Combo1
            //
            this.Combo1.BackColor = Color.FromArgb( 99, 99, 99 );
            this.Combo1.CheckBoxMode = false;
            this.Combo1.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.Combo1.ForeColor = Color.White;
            this.Combo1.HighlightBackColor = Color.FromArgb( 49, 106, 197 );
            this.Combo1.Highlighted = false;
            this.Combo1.ImageList = null;
            this.Combo1.Location = new Point( 77, 85 );
            this.Combo1.Margin = new Padding( 3, 2, 3, 2 );
            this.Combo1.MaximumSize = new Size( 9999, 24 );
            this.Combo1.MinimumSize = new Size( 40, 24 );
            this.Combo1.Name = "Combo1";
            this.Combo1.NoneString = "None";
            this.Combo1.SelectedIndex = -1;
            this.Combo1.Size = new Size( 280, 24 );
            this.Combo1.TabIndex = 1;
            this.Combo1.TextFont = new Font( "Tahoma", 9.75F );
            this.Combo1.SelectedIndexChanged += new SimpleEventHandler( this.Combo1_SelectedIndexChanged );
            //
            // VstDualComboBox
            //
            this.AutoScaleDimensions = new SizeF( 96F, 96F );
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add( this.Combo1 );
            this.Controls.Add( this.Combo0 );
            this.Font = new Font( "Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.Name = "VstDualComboBox";
            this.Size = new Size( 435, 194 );
            this.Load += new EventHandler( this.VstDualComboBox_Load );
            this.Resize += new EventHandler( this.VstDualComboBox_Resize );
            this.ResumeLayout( false );
        }
    }
}
