using DorrezoPublicDelegates = VstPublicDelegates;
using DorrezoTools = VstTools;

namespace DialogInterface
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Description résumée de ZonePanel.
    /// </summary>
    public class ZonePanel
        : UserControl
    {

        public ZonePanel()
        {
            this.InitializeComponent();
        }


        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMask1 = new DialogInterface.ZonePanelMask();
            this.panelTransition1 = new DialogInterface.ZonePanelTransition();
            this.panelDetection1 = new DialogInterface.ZonePanelDetection();
            this.panelMotion1 = new DialogInterface.ZonePanelMotion();
            this.panelDimension1 = new DialogInterface.ZonePanelDimension();
            this.panelAll1 = new DialogInterface.ZonePanelAll();
            this.SuspendLayout();
            // 
            // panelMask1
            // 
            this.panelMask1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelMask1.DrawButton = 0;
            this.panelMask1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelMask1.Location = new System.Drawing.Point(0, 0);
            this.panelMask1.Name = "panelMask1";
            this.panelMask1.Size = new System.Drawing.Size(225, 554);
            this.panelMask1.TabIndex = 0;
            this.panelMask1.ZoneSwitchOrder += new DorrezoPublicDelegates.SimpleEventHandler(this.panelMask1_ZoneSwitchOrder);
            this.panelMask1.ButtonEdit += new System.EventHandler(this.panelMask1_ButtonEdit);
            this.panelMask1.ButtonErase += new System.EventHandler(this.panelMask1_ButtonErase);
            this.panelMask1.ButtonClear += new System.EventHandler(this.panelMask1_ButtonClear);
            this.panelMask1.PtzAbsolutePositionning += new DorrezoPublicDelegates.SimpleEventHandler(this.panelMask1_PtzAbsolutePositionning);
            this.panelMask1.ButtonDraw += new System.EventHandler(this.panelMask1_ButtonDraw);
            this.panelMask1.PtzStop += new System.EventHandler(this.panelMask1_PtzStop);
            this.panelMask1.ZoneDeleted += new DorrezoPublicDelegates.SimpleEventHandler(this.panelMask1_ZoneDeleted);
            this.panelMask1.ZoneSelected += new DorrezoPublicDelegates.SimpleEventHandler(this.panelMask1_ZoneSelected);
            this.panelMask1.ButtonPositionning += new System.EventHandler(this.panelMask1_ButtonPositionning);
            this.panelMask1.PatternChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.panelMask1_PatternChanged);
            this.panelMask1.ButtonCloseZone += new System.EventHandler(this.panelMask1_ButtonCloseZone);
            this.panelMask1.ZoneAdded += new DorrezoPublicDelegates.StringEventHandler(this.panelMask1_ZoneAdded);
            this.panelMask1.ButtonPattern += new System.EventHandler(this.panelMask1_ButtonPattern);
            this.panelMask1.PtzStart += new DorrezoPublicDelegates.SimpleEventHandler(this.panelMask1_PtzStart);
            this.panelMask1.ZoomSliderChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.panelMask1_ZoomSliderChanged);
            // 
            // panelTransition1
            // 
            this.panelTransition1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelTransition1.DrawButton = 0;
            this.panelTransition1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelTransition1.Location = new System.Drawing.Point(462, 0);
            this.panelTransition1.Name = "panelTransition1";
            this.panelTransition1.Size = new System.Drawing.Size(225, 733);
            this.panelTransition1.TabIndex = 1;
            this.panelTransition1.ZoneSwitchOrder += new DorrezoPublicDelegates.SimpleEventHandler(this.panelTransition1_ZoneSwitchOrder);
            this.panelTransition1.ButtonEdit += new System.EventHandler(this.panelTransition1_ButtonEdit);
            this.panelTransition1.ButtonErase += new System.EventHandler(this.panelTransition1_ButtonErase);
            this.panelTransition1.ButtonClear += new System.EventHandler(this.panelTransition1_ButtonClear);
            this.panelTransition1.PtzAbsolutePositionning += new DorrezoPublicDelegates.SimpleEventHandler(this.panelTransition1_PtzAbsolutePositionning);
            this.panelTransition1.ButtonDraw += new System.EventHandler(this.panelTransition1_ButtonDraw);
            this.panelTransition1.ButtonToggleArrow += new System.EventHandler(this.panelTransition1_ButtonToggleArrow);
            this.panelTransition1.PtzStop += new System.EventHandler(this.panelTransition1_PtzStop);
            this.panelTransition1.ZoneDeleted += new DorrezoPublicDelegates.SimpleEventHandler(this.panelTransition1_ZoneDeleted);
            this.panelTransition1.ZoneSelected += new DorrezoPublicDelegates.SimpleEventHandler(this.panelTransition1_ZoneSelected);
            this.panelTransition1.ButtonPositionning += new System.EventHandler(this.panelTransition1_ButtonPositionning);
            this.panelTransition1.PatternChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.panelTransition1_PatternChanged);
            this.panelTransition1.ButtonCloseZone += new System.EventHandler(this.panelTransition1_ButtonCloseZone);
            this.panelTransition1.ZoneAdded += new DorrezoPublicDelegates.StringEventHandler(this.panelTransition1_ZoneAdded);
            this.panelTransition1.ButtonPattern += new System.EventHandler(this.panelTransition1_ButtonPattern);
            this.panelTransition1.PtzStart += new DorrezoPublicDelegates.SimpleEventHandler(this.panelTransition1_PtzStart);
            this.panelTransition1.ZoomSliderChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.panelTransition1_ZoomSliderChanged);
            // 
            // panelDetection1
            // 
            this.panelDetection1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelDetection1.DrawButton = 0;
            this.panelDetection1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelDetection1.Location = new System.Drawing.Point(231, 0);
            this.panelDetection1.Name = "panelDetection1";
            this.panelDetection1.Size = new System.Drawing.Size(225, 554);
            this.panelDetection1.TabIndex = 2;
            this.panelDetection1.ZoneSwitchOrder += new DorrezoPublicDelegates.SimpleEventHandler(this.panelDetection1_ZoneSwitchOrder);
            this.panelDetection1.ButtonEdit += new System.EventHandler(this.panelDetection1_ButtonEdit);
            this.panelDetection1.ButtonErase += new System.EventHandler(this.panelDetection1_ButtonErase);
            this.panelDetection1.ButtonClear += new System.EventHandler(this.panelDetection1_ButtonClear);
            this.panelDetection1.PtzAbsolutePositionning += new DorrezoPublicDelegates.SimpleEventHandler(this.panelDetection1_PtzAbsolutePositionning);
            this.panelDetection1.ButtonDraw += new System.EventHandler(this.panelDetection1_ButtonDraw);
            this.panelDetection1.PtzStop += new System.EventHandler(this.panelDetection1_PtzStop);
            this.panelDetection1.ZoneDeleted += new DorrezoPublicDelegates.SimpleEventHandler(this.panelDetection1_ZoneDeleted);
            this.panelDetection1.ZoneSelected += new DorrezoPublicDelegates.SimpleEventHandler(this.panelDetection1_ZoneSelected);
            this.panelDetection1.ButtonPositionning += new System.EventHandler(this.panelDetection1_ButtonPositionning);
            this.panelDetection1.PatternChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.panelDetection1_PatternChanged);
            this.panelDetection1.ButtonCloseZone += new System.EventHandler(this.panelDetection1_ButtonCloseZone);
            this.panelDetection1.ZoneAdded += new DorrezoPublicDelegates.StringEventHandler(this.panelDetection1_ZoneAdded);
            this.panelDetection1.ButtonPattern += new System.EventHandler(this.panelDetection1_ButtonPattern);
            this.panelDetection1.PtzStart += new DorrezoPublicDelegates.SimpleEventHandler(this.panelDetection1_PtzStart);
            this.panelDetection1.ZoomSliderChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.panelDetection1_ZoomSliderChanged);
            // 
            // panelMotion1
            // 
            this.panelMotion1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelMotion1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelMotion1.Location = new System.Drawing.Point(936, 0);
            this.panelMotion1.Name = "panelMotion1";
            this.panelMotion1.Size = new System.Drawing.Size(227, 587);
            this.panelMotion1.TabIndex = 3;
            this.panelMotion1.ButtonEdit += new System.EventHandler(this.panelMotion1_ButtonEdit);
            this.panelMotion1.PtzAbsolutePositionning += new DorrezoPublicDelegates.SimpleEventHandler(this.panelMotion1_PtzAbsolutePositionning);
            this.panelMotion1.PtzStop += new System.EventHandler(this.panelMotion1_PtzStop);
            this.panelMotion1.MotionLevelsChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.panelMotion1_MotionLevelsChanged);
            this.panelMotion1.ButtonPositionning += new System.EventHandler(this.panelMotion1_ButtonPositionning);
            this.panelMotion1.PatternChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.panelMotion1_PatternChanged);
            this.panelMotion1.ZoomSliderChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.panelMotion1_ZoomSliderChanged);
            this.panelMotion1.ButtonPattern += new System.EventHandler(this.panelMotion1_ButtonPattern);
            this.panelMotion1.PtzStart += new DorrezoPublicDelegates.SimpleEventHandler(this.panelMotion1_PtzStart);
            // 
            // panelDimension1
            // 
            this.panelDimension1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelDimension1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelDimension1.Location = new System.Drawing.Point(693, 0);
            this.panelDimension1.Name = "panelDimension1";
            this.panelDimension1.Size = new System.Drawing.Size(237, 768);
            this.panelDimension1.TabIndex = 4;
            this.panelDimension1.ZoneSelected += new DorrezoPublicDelegates.SimpleEventHandler(this.panelDimension1_ZoneSelected);
            this.panelDimension1.ButtonEdit += new System.EventHandler(this.panelDimension1_ButtonEdit);
            this.panelDimension1.PtzAbsolutePositionning += new DorrezoPublicDelegates.SimpleEventHandler(this.panelDimension1_PtzAbsolutePositionning);
            this.panelDimension1.PtzStop += new System.EventHandler(this.panelDimension1_PtzStop);
            this.panelDimension1.ButtonObjectMove += new DorrezoPublicDelegates.SimpleEventHandler(this.panelDimension1_ButtonObjectMove);
            this.panelDimension1.ZoneDeleted += new DorrezoPublicDelegates.SimpleEventHandler(this.panelDimension1_ZoneDeleted);
            this.panelDimension1.DimensionZoneModeChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.panelDimension1_DimensionZoneModeChanged);
            this.panelDimension1.ButtonPositionning += new System.EventHandler(this.panelDimension1_ButtonPositionning);
            this.panelDimension1.ZoneAdded += new DorrezoPublicDelegates.StringEventHandler(this.panelDimension1_ZoneAdded);
            this.panelDimension1.ZoomSliderChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.panelDimension1_ZoomSliderChanged);
            this.panelDimension1.PtzStart += new DorrezoPublicDelegates.SimpleEventHandler(this.panelDimension1_PtzStart);
            // 
            // panelAll1
            // 
            this.panelAll1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelAll1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelAll1.Location = new System.Drawing.Point(1169, 0);
            this.panelAll1.Name = "panelAll1";
            this.panelAll1.Size = new System.Drawing.Size(231, 628);
            this.panelAll1.TabIndex = 5;
            this.panelAll1.ButtonEdit += new System.EventHandler(this.panelAll1_ButtonEdit);
            this.panelAll1.PtzAbsolutePositionning += new DorrezoPublicDelegates.SimpleEventHandler(this.panelAll1_PtzAbsolutePositionning);
            this.panelAll1.PtzStop += new System.EventHandler(this.panelAll1_PtzStop);
            this.panelAll1.ButtonPositionning += new System.EventHandler(this.panelAll1_ButtonPositionning);
            this.panelAll1.PatternChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.panelAll1_PatternChanged);
            this.panelAll1.ZoomSliderChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.panelAll1_ZoomSliderChanged);
            this.panelAll1.PtzStart += new DorrezoPublicDelegates.SimpleEventHandler(this.panelAll1_PtzStart);
            // 
            // ZonePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelAll1);
            this.Controls.Add(this.panelDimension1);
            this.Controls.Add(this.panelMotion1);
            this.Controls.Add(this.panelDetection1);
            this.Controls.Add(this.panelTransition1);
            this.Controls.Add(this.panelMask1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ZonePanel";
            this.Size = new System.Drawing.Size(1457, 619);
            this.Load += new System.EventHandler(this.ZonePanel_Load);
            this.ResumeLayout(false);
        }
        #endregion


        #region DorrezoEvents
        #region ButtonDraw
        /// <summary>
        /// Evénement ButtonDraw
        /// </summary>
        public event System.EventHandler ButtonDraw;
        /// <summary>
        /// Déclenchement de l'événement ButtonDraw
        /// </summary>
        protected virtual void OnButtonDraw(System.EventArgs e)
        {
            if (this.ButtonDraw != null) 
                this.ButtonDraw(this, e);

        }
        #endregion

        #region ButtonErase
        /// <summary>
        /// Evénement ButtonErase
        /// </summary>
        public event System.EventHandler ButtonErase;
        /// <summary>
        /// Déclenchement de l'événement ButtonErase
        /// </summary>
        protected virtual void OnButtonErase(System.EventArgs e)
        {
            if (this.ButtonErase != null) 
                this.ButtonErase(this, e);

        }
        #endregion

        #region ButtonCloseZone
        /// <summary>
        /// Evénement ButtonCloseZone
        /// </summary>
        public event System.EventHandler ButtonCloseZone;
        /// <summary>
        /// Déclenchement de l'événement ButtonCloseZone
        /// </summary>
        protected virtual void OnButtonCloseZone(System.EventArgs e)
        {
            if (this.ButtonCloseZone != null) 
                this.ButtonCloseZone(this, e);

        }
        #endregion

        #region ButtonClear
        /// <summary>
        /// Evénement ButtonClear
        /// </summary>
        public event System.EventHandler ButtonClear;
        /// <summary>
        /// Déclenchement de l'événement ButtonClear
        /// </summary>
        protected virtual void OnButtonClear(System.EventArgs e)
        {
            if (this.ButtonClear != null) 
                this.ButtonClear(this, e);

        }
        #endregion

        #region ButtonToggleArrow
        /// <summary>
        /// Evénement ButtonToggleArrow
        /// </summary>
        public event System.EventHandler ButtonToggleArrow;
        /// <summary>
        /// Déclenchement de l'événement ButtonToggleArrow
        /// </summary>
        protected virtual void OnButtonToggleArrow(System.EventArgs e)
        {
            if (this.ButtonToggleArrow != null) 
                this.ButtonToggleArrow(this, e);

        }
        #endregion

        #region ButtonPositionning
        /// <summary>
        /// Evénement ButtonPositionning
        /// </summary>
        public event System.EventHandler ButtonPositionning;
        /// <summary>
        /// Déclenchement de l'événement ButtonPositionning
        /// </summary>
        protected virtual void OnButtonPositionning(System.EventArgs e)
        {
            if (this.ButtonPositionning != null) 
                this.ButtonPositionning(this, e);

        }
        #endregion

        #region ButtonEdit
        /// <summary>
        /// Evénement ButtonEdit
        /// </summary>
        public event System.EventHandler ButtonEdit;
        /// <summary>
        /// Déclenchement de l'événement ButtonEdit
        /// </summary>
        protected virtual void OnButtonEdit(System.EventArgs e)
        {
            if (this.ButtonEdit != null) 
                this.ButtonEdit(this, e);

        }
        #endregion

        #region ZoneAdded
        /// <summary>
        /// Evénement ZoneAdded
        /// </summary>
        public event DorrezoPublicDelegates.StringEventHandler ZoneAdded;
        /// <summary>
        /// Déclenchement de l'événement ZoneAdded
        /// </summary>
        protected virtual void OnZoneAdded(DorrezoPublicDelegates.StringEventArgs e)
        {
            if (this.ZoneAdded != null) 
                this.ZoneAdded(this, e);

        }
        #endregion

        #region ZoneDeleted
        /// <summary>
        /// Evénement ZoneDeleted
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler ZoneDeleted;
        /// <summary>
        /// Déclenchement de l'événement ZoneDeleted
        /// </summary>
        protected virtual void OnZoneDeleted(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (this.ZoneDeleted != null)
                this.ZoneDeleted(this, e);

        }
        #endregion

        #region ZoneSwitchOrder
        /// <summary>
        /// Evénement ZoneSwitchOrder
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler ZoneSwitchOrder;
        /// <summary>
        /// Déclenchement de l'événement ZoneSwitchOrder
        /// </summary>
        protected virtual void OnZoneSwitchOrder(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (this.ZoneSwitchOrder != null) 
                this.ZoneSwitchOrder(this, e);

        }
        #endregion

        #region ZoneSelected
        /// <summary>
        /// Evénement ZoneSelected
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler ZoneSelected;
        /// <summary>
        /// Déclenchement de l'événement ZoneSelected
        /// </summary>
        protected virtual void OnZoneSelected(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (this.ZoneSelected != null)
                this.ZoneSelected(this, e);

        }
        #endregion

        #region ButtonPattern
        /// <summary>
        /// Evénement ButtonPattern
        /// </summary>
        public event System.EventHandler ButtonPattern;
        /// <summary>
        /// Déclenchement de l'événement ButtonPattern
        /// </summary>
        protected virtual void OnButtonPattern(System.EventArgs e)
        {
            if (this.ButtonPattern != null) 
                this.ButtonPattern(this, e);

        }
        #endregion

        #region PatternChanged
        /// <summary>
        /// Evénement PatternChanged
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler PatternChanged;
        /// <summary>
        /// Déclenchement de l'événement PatternChanged
        /// </summary>
        protected virtual void OnPatternChanged(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (this.PatternChanged != null)
                this.PatternChanged(this, e);

        }
        #endregion

        #region PtzStart
        /// <summary>
        /// Evénement PtzStart
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler PtzStart;
        /// <summary>
        /// Déclenchement de l'événement PtzStart
        /// </summary>
        protected virtual void OnPtzStart(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (this.PtzStart != null) 
                this.PtzStart(this, e);

        }
        #endregion

        #region PtzStop
        /// <summary>
        /// Evénement PtzStop
        /// </summary>
        public event System.EventHandler PtzStop;
        /// <summary>
        /// Déclenchement de l'événement PtzStop
        /// </summary>
        protected virtual void OnPtzStop(System.EventArgs e)
        {
            if (this.PtzStop != null) 
                this.PtzStop(this, e);

        }
        #endregion

        #region PtzAbsolutePositionning
        /// <summary>
        /// Evénement PtzAbsolutePositionning
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler PtzAbsolutePositionning;
        /// <summary>
        /// Déclenchement de l'événement PtzAbsolutePositionning
        /// </summary>
        protected virtual void OnPtzAbsolutePositionning(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (this.PtzAbsolutePositionning != null) 
                this.PtzAbsolutePositionning(this, e);

        }
        #endregion

        #region ZoomSliderChanged
        /// <summary>
        /// Evénement ZoomSliderChanged
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler ZoomSliderChanged;
        /// <summary>
        /// Déclenchement de l'événement ZoomSliderChanged
        /// </summary>
        protected virtual void OnZoomSliderChanged(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (this.ZoomSliderChanged != null) 
                this.ZoomSliderChanged(this, e);

        }
        #endregion

        #region MotionLevelsChanged
        /// <summary>
        /// Evénement MotionLevelsChanged
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler MotionLevelsChanged;
        /// <summary>
        /// Déclenchement de l'événement MotionLevelsChanged
        /// </summary>
        protected virtual void OnMotionLevelsChanged(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (this.MotionLevelsChanged != null) 
                this.MotionLevelsChanged(this, e);

        }
        #endregion

        #region ButtonObjectMove
        /// <summary>
        /// Evénement ButtonObjectMove
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler ButtonObjectMove;
        /// <summary>
        /// Déclenchement de l'événement ButtonObjectMove
        /// </summary>
        protected virtual void OnButtonObjectMove(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (this.ButtonObjectMove != null) 
                this.ButtonObjectMove(this, e);

        }
        #endregion

        #region DimensionZoneModeChanged
        /// <summary>
        /// Evénement DimensionZoneModeChanged
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler DimensionZoneModeChanged;
        /// <summary>
        /// Déclenchement de l'événement DimensionZoneModeChanged
        /// </summary>
        protected virtual void OnDimensionZoneModeChanged(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (this.DimensionZoneModeChanged != null) 
                this.DimensionZoneModeChanged(this, e);

        }
        #endregion

        #endregion


        #region Variables
        private int             m_nZoneType                     = 0;
        private bool            m_bLoaded                       = false;

        private DorrezoTools.CIniFileTools  m_oIniFile              = new DorrezoTools.CIniFileTools();

        private ZonePanelMask   panelMask1;
        private ZonePanelTransition panelTransition1;
        private ZonePanelDetection panelDetection1;
        private ZonePanelMotion panelMotion1;
        private ZonePanelDimension panelDimension1;
        private DialogInterface.ZonePanelAll panelAll1;

        #endregion




        private void ZonePanel_Load(object sender, System.EventArgs e)
        {
            m_bLoaded                                           = true;

            this.panelDetection1.Location                       = this.panelMask1.Location;
            this.panelTransition1.Location                      = this.panelMask1.Location;
            this.panelDimension1.Location                       = this.panelMask1.Location;
            this.panelMotion1.Location                          = this.panelMask1.Location;
            this.panelAll1.Location                             = this.panelMask1.Location;

            this.EnableControls();
        }



        private void EnableControls()
        {
            if (m_nZoneType == 0)   this.panelMask1.Visible      = true;
            if (m_nZoneType == 1)   this.panelDetection1.Visible = true;
            if (m_nZoneType == 2)   this.panelTransition1.Visible= true;
            if (m_nZoneType == 3)   this.panelDimension1.Visible = true;
            if (m_nZoneType == 4)   this.panelMotion1.Visible    = true;
            if (m_nZoneType == 5)   this.panelAll1.Visible       = true;

            if (m_nZoneType != 0)   this.panelMask1.Visible      = false;
            if (m_nZoneType != 1)   this.panelDetection1.Visible = false;
            if (m_nZoneType != 2)   this.panelTransition1.Visible= false;
            if (m_nZoneType != 3)   this.panelDimension1.Visible = false;
            if (m_nZoneType != 4)   this.panelMotion1.Visible    = false;
            if (m_nZoneType != 5)   this.panelAll1.Visible       = false;

        }

        /// <summary>
        /// Enregistre le type de zones 
        /// </summary>
        /// <param name="nZoneType">Type de zones</param>
        public void SetZoneType(int nZoneType)
        {
            if (m_bLoaded)
            {
                bool bEditingMode       = false;
                bool bBullseyeMode      = false;

                if (m_nZoneType == 0)   
                {
                    bEditingMode        = this.panelMask1.GetEditingMode();
                    bBullseyeMode       = this.panelMask1.GetBullseyeMode();
                }
                if (m_nZoneType == 1)   
                {
                    bEditingMode        = this.panelDetection1.GetEditingMode();
                    bBullseyeMode       = this.panelDetection1.GetBullseyeMode();
                }
                if (m_nZoneType == 2)   
                {
                    bEditingMode        = this.panelTransition1.GetEditingMode();
                    bBullseyeMode       = this.panelTransition1.GetBullseyeMode();
                }
                if (m_nZoneType == 3)   
                {
                    bEditingMode        = this.panelDimension1.GetEditingMode();
                    bBullseyeMode       = this.panelDimension1.GetBullseyeMode();
                }
                if (m_nZoneType == 4)   
                {
                    bEditingMode        = this.panelMotion1.GetEditingMode();
                    bBullseyeMode       = this.panelMotion1.GetBullseyeMode();
                }
                if (m_nZoneType == 5)   
                {
                    bEditingMode        = this.panelAll1.GetEditingMode();
                    bBullseyeMode       = this.panelAll1.GetBullseyeMode();
                }

                if (nZoneType == 0)   
                {
                    this.panelMask1.SetEditingMode(bEditingMode);
                    this.panelMask1.SetBullseyeMode(bBullseyeMode);
                }
                if (nZoneType == 1)   
                {
                    this.panelDetection1.SetEditingMode(bEditingMode);
                    this.panelDetection1.SetBullseyeMode(bBullseyeMode);
                }
                if (nZoneType == 2)   
                {
                    this.panelTransition1.SetEditingMode(bEditingMode);
                    this.panelTransition1.SetBullseyeMode(bBullseyeMode);
                }
                if (nZoneType == 3)   
                {
                    this.panelDimension1.SetEditingMode(bEditingMode);
                    this.panelDimension1.SetBullseyeMode(bBullseyeMode);
                }
                if (nZoneType == 4)   
                {
                    this.panelMotion1.SetEditingMode(bEditingMode);
                    this.panelMotion1.SetBullseyeMode(bBullseyeMode);
                }
                if (nZoneType == 5)   
                {
                    this.panelAll1.SetEditingMode(bEditingMode);
                    this.panelAll1.SetBullseyeMode(bBullseyeMode);
                }
            }
            
            m_nZoneType     = nZoneType;
            this.EnableControls();
        }


        /// <summary>
        /// Active les différentes zones
        /// </summary>
        /// <param name="bMask">Masques</param>
        /// <param name="bDetection">Détection</param>
        /// <param name="bTransition">Transitions</param>
        /// <param name="bDimension">Dimension</param>
        /// <param name="bMotion">Mouvement</param>
        /// <param name="bAll">Toutes les zones</param>
        public void EnableZoneTypes(bool bMask, bool bDetection, bool bTransition, bool bDimension, bool bMotion, bool bAll)
        {
            this.panelAll1.EnableZoneTypes(bMask, bDetection, bTransition, bMotion);
        }

        /// <summary>
        /// Applique un nouveau skin
        /// </summary>
        /// <param name="oPath">Chemin</param>
        public void LoadOemSkin(string oPath)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Zone.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                this.panelMask1.LoadOemSkin(oPath);
                this.panelDetection1.LoadOemSkin(oPath);
                this.panelTransition1.LoadOemSkin(oPath);
                this.panelDimension1.LoadOemSkin(oPath);
                this.panelMotion1.LoadOemSkin(oPath);
                this.panelAll1.LoadOemSkin(oPath);
            }


        }


        /// <summary>
        /// Active/Désactive les contrôles pour la PTZ
        /// </summary>
        /// <param name="bPtzCam">true si visionneuse PTZ</param>
        /// <param name="bEnableRelative">true pour activer relative PTZ</param>
        /// <param name="bEnableAbsolute">true pour activer absolute PTZ</param>        
        public void EnablePtzControls(bool bPtzCam, bool bEnableRelative, bool bEnableAbsolute)
        {
            this.panelMask1.EnablePtzControls(bPtzCam, bEnableRelative, bEnableAbsolute);
            this.panelDetection1.EnablePtzControls(bPtzCam, bEnableRelative, bEnableAbsolute);
            this.panelTransition1.EnablePtzControls(bPtzCam, bEnableRelative, bEnableAbsolute);
            this.panelDimension1.EnablePtzControls(bPtzCam, bEnableRelative, bEnableAbsolute);
            this.panelMotion1.EnablePtzControls(bPtzCam, bEnableRelative, bEnableAbsolute);
            this.panelAll1.EnablePtzControls(bPtzCam, bEnableRelative, bEnableAbsolute);

        }

        /// <summary>
        /// Obtient le mode d'édition
        /// </summary>
        /// <returns></returns>
        public bool GetEditingMode()
        {
            if (m_nZoneType == 0)   return this.panelMask1.GetEditingMode();
            if (m_nZoneType == 1)   return this.panelDetection1.GetEditingMode();
            if (m_nZoneType == 2)   return this.panelTransition1.GetEditingMode();
            if (m_nZoneType == 3)   return this.panelDimension1.GetEditingMode();
            if (m_nZoneType == 4)   return this.panelMotion1.GetEditingMode();
            if (m_nZoneType == 5)   return this.panelAll1.GetEditingMode();

            return false;
        }

        /// <summary>
        /// 1 = dessin en cours. 0 = pas de dessin en cours.
        /// </summary>
        public int GetDrawButton()
        {
            if (m_nZoneType == 0)   return this.panelMask1.DrawButton;
            if (m_nZoneType == 1)   return this.panelDetection1.DrawButton;
            if (m_nZoneType == 2)   return this.panelTransition1.DrawButton;

            return 0;
        }

        /// <summary>
        /// Permet de fixer l'état de dessin
        /// </summary>
        /// <param name="nDrawButton">0 = interrompre le dessin, 1 = En cours de dessin</param>
        public void SetDrawButton(int nDrawButton)
        {
            this.panelMask1.DrawButton      = nDrawButton;
            this.panelDetection1.DrawButton = nDrawButton;
            this.panelTransition1.DrawButton= nDrawButton;
        }

        /// <summary>
        /// Repositionne le zoom
        /// </summary>
        /// <param name="nPos">Position</param>
        public void SetZoomLevel(int nPos)
        {
            this.panelMask1.SetZoomLevel(nPos);
            this.panelDetection1.SetZoomLevel(nPos);
            this.panelTransition1.SetZoomLevel(nPos);
            this.panelDimension1.SetZoomLevel(nPos);
            this.panelMotion1.SetZoomLevel(nPos);
            this.panelAll1.SetZoomLevel(nPos);
        }

        /// <summary>
        /// Repositionne le PAN et le TILT
        /// </summary>
        /// <param name="nPan">Valeur pour le pan</param>
        /// <param name="nTilt">Valeur pour le tilt</param>
        public void SetAbsolutePanTilt(int nPan, int nTilt)
        {
            this.panelMask1.SetAbsolutePanTilt(nPan, nTilt);
            this.panelDetection1.SetAbsolutePanTilt(nPan, nTilt);
            this.panelTransition1.SetAbsolutePanTilt(nPan, nTilt);
            this.panelDimension1.SetAbsolutePanTilt(nPan, nTilt);
            this.panelMotion1.SetAbsolutePanTilt(nPan, nTilt);
            this.panelAll1.SetAbsolutePanTilt(nPan, nTilt);
        }

        /// <summary>
        /// Repositionne le PAN, le TILT et le Zoom
        /// </summary>
        /// <param name="nPan">Valeur pour le pan</param>
        /// <param name="nTilt">Valeur pour le tilt</param>
        /// <param name="nZoom">Valeur pour le Zoom</param>
        public void SetAbsolutePanTiltZoom(int nPan, int nTilt, int nZoom)
        {
            this.SetAbsolutePanTilt(nPan, nTilt);
            this.SetZoomLevel(nZoom);
        }

        /// <summary>
        /// Efface la liste des patterns
        /// </summary>
        /// <param name="nZoneType">Type de zone</param>
        public void ClearPatternList(int nZoneType)
        {
            if (m_nZoneType == 0)   this.panelMask1.ClearPatternList();
            if (m_nZoneType == 1)   this.panelDetection1.ClearPatternList();
            if (m_nZoneType == 2)   this.panelTransition1.ClearPatternList();
            if (m_nZoneType == 4)   this.panelMotion1.ClearPatternList();
            if (m_nZoneType == 5)   this.panelAll1.ClearPatternList(nZoneType);
        }

        /// <summary>
        /// Ajoute un pattern à la liste
        /// </summary>
        /// <param name="sName">Nom du pattern</param>
        /// <param name="nZoneType">Type de zone</param>
        public void AddPattern(string sName, int nZoneType)
        {
            if (m_nZoneType == 0)   this.panelMask1.AddPattern(sName);
            if (m_nZoneType == 1)   this.panelDetection1.AddPattern(sName);
            if (m_nZoneType == 2)   this.panelTransition1.AddPattern(sName);
            if (m_nZoneType == 4)   this.panelMotion1.AddPattern(sName);
            if (m_nZoneType == 5)   this.panelAll1.AddPattern(sName, nZoneType);
        }

        /// <summary>
        /// Sélectionne un pattern
        /// </summary>
        /// <param name="nIndex">Index du pattern à sélectionner</param>
        /// <param name="nZoneType">Type de zone</param>
        public void SetPattern(int nIndex, int nZoneType)
        {
            if (m_nZoneType == 0)   this.panelMask1.SetPattern(nIndex);
            if (m_nZoneType == 1)   this.panelDetection1.SetPattern(nIndex);
            if (m_nZoneType == 2)   this.panelTransition1.SetPattern(nIndex);
            if (m_nZoneType == 4)   this.panelMotion1.SetPattern(nIndex);
            if (m_nZoneType == 5)   this.panelAll1.SetPattern(nIndex, nZoneType);
        }

        /// <summary>
        /// Obtient le pattern sélectionné
        /// </summary>
        /// <param name="nZoneType">Type de zone</param>
        /// <returns>Index du pattern</returns>
        public int GetPattern (int nZoneType)
        {
            if (m_nZoneType == 0)   return this.panelMask1.GetPattern();
            if (m_nZoneType == 1)   return this.panelDetection1.GetPattern();
            if (m_nZoneType == 2)   return this.panelTransition1.GetPattern();
            if (m_nZoneType == 4)   return this.panelMotion1.GetPattern();
            if (m_nZoneType == 5)   return this.panelAll1.GetPattern(nZoneType);

            return 0;
        }
        /// <summary>
        /// Permet de sélectionner une zone
        /// </summary>
        /// <param name="nIndex"></param>
        public void SelectZone(int nIndex)
        {
            if (m_nZoneType == 0)   this.panelMask1.SelectZone(nIndex);
            if (m_nZoneType == 1)   this.panelDetection1.SelectZone(nIndex);
            if (m_nZoneType == 2)   this.panelTransition1.SelectZone(nIndex);
            if (m_nZoneType == 3)   this.panelDimension1.SelectZone(nIndex);
        }

        /// <summary>
        /// Obtient le nom de la zone à l'index indiqué
        /// </summary>
        /// <param name="nIndex">Index de la zone à examiner</param>
        /// <param name="sName">Nom de la zone</param>
        /// <returns>true si no error</returns>
        public bool GetZoneName(int nIndex,ref string sName)
        {
            if (m_nZoneType == 0)   return this.panelMask1.GetZoneName(nIndex, ref sName);
            if (m_nZoneType == 1)   return this.panelDetection1.GetZoneName(nIndex, ref sName);
            if (m_nZoneType == 2)   return this.panelTransition1.GetZoneName(nIndex, ref sName);
            
            return false;
        }

        /// <summary>
        /// Efface la liste des zones
        /// </summary>
        public void ClearZoneList()
        {
            if (m_nZoneType == 0)   this.panelMask1.ClearZoneList();
            if (m_nZoneType == 1)   this.panelDetection1.ClearZoneList();
            if (m_nZoneType == 2)   this.panelTransition1.ClearZoneList();
            if (m_nZoneType == 3)   this.panelDimension1.ClearZoneList();
        }

        /// <summary>
        /// Ajoute une zone à la liste
        /// </summary>
        /// <returns>true si availlable. other if not </returns>
        public bool AddZone()
        {
            if (m_nZoneType == 0)   return this.panelMask1.AddZone();
            if (m_nZoneType == 1)   return this.panelDetection1.AddZone();
            if (m_nZoneType == 2)   return this.panelTransition1.AddZone();
            if (m_nZoneType == 3)   return this.panelDimension1.AddZone();
                        
            return false;
        }

        /// <summary>
        /// Ajoute une zone à la liste
        /// </summary>
        /// <param name="sName">Nom de la zone</param>
        /// <returns>true si availlable. other if not</returns>
        public bool AddZone(string sName)
        {
            if (m_nZoneType == 0)   return this.panelMask1.AddZone(sName);
            if (m_nZoneType == 1)   return this.panelDetection1.AddZone(sName);
            if (m_nZoneType == 2)   return this.panelTransition1.AddZone(sName);
            if (m_nZoneType == 3)   return this.panelDimension1.AddZone();

            return false;
        }

        /// <summary>
        /// Ajoute une zone à la liste
        /// </summary>
        /// <param name="sName">Nom de la zone</param>
        /// <param name="nPriorityZone">Priorité pour la zone</param>
        /// <param name="nPriorityPerson">Priorité si une personne</param>
        /// <param name="nPriorityVehicule">Priorité si une voiture</param>
        /// <param name="nPriorityOther">Priorité si indéterminé</param>
        /// <param name="bCallPreset">true si preset</param>
        /// <param name="nPresetNo">Numéro du preset</param>
        /// <param name="nDuring">Pendant un temps donné (Toujours ou during time)</param>
        /// <returns>true si availlable. other if not</returns>
        public bool AddZone(string sName, int nPriorityZone, int nPriorityPerson, int nPriorityVehicule, int nPriorityOther, bool bCallPreset, int nPresetNo, int nDuring)
        {
            if (m_nZoneType == 0)   return this.panelMask1.AddZone(sName);
            if (m_nZoneType == 1)   return this.panelDetection1.AddZone(sName, nPriorityZone, nPriorityPerson, nPriorityVehicule, nPriorityOther, bCallPreset, nPresetNo, nDuring);
            if (m_nZoneType == 2)   return this.panelTransition1.AddZone(sName, nPriorityZone, nPriorityPerson, nPriorityVehicule, nPriorityOther, bCallPreset, nPresetNo, nDuring);
            if (m_nZoneType == 3)   return this.panelDimension1.AddZone();
            
            return false;
        }

        /// <summary>
        /// Obtient la priorité pour une zone donnée
        /// </summary>
        /// <param name="nZone">Numéro de la zone de détection (0..n)</param>
        /// <returns>Priorité</returns>
        public int GetPriorityZone(int nZone)
        {
            if (m_nZoneType == 1)   return this.panelDetection1.GetPriorityZone(nZone);
            if (m_nZoneType == 2)   return this.panelTransition1.GetPriorityZone(nZone);
            
            return 2;
        }

        /// <summary>
        /// Obtient la priorité pour une personne
        /// </summary>
        /// <param name="nZone">Numéro de la zone de détection (0..n)</param>
        /// <returns>Priorité</returns>
        public int GetPriorityPerson(int nZone)
        {
            if (m_nZoneType == 1)   return this.panelDetection1.GetPriorityPerson(nZone);
            if (m_nZoneType == 2)   return this.panelTransition1.GetPriorityPerson(nZone);
            
            return 2;
        }

        /// <summary>
        /// Obtient la priorité pour un véhicule
        /// </summary>
        /// <param name="nZone">Numéro de la zone de détection (0..n)</param>
        /// <returns>Priorité</returns>
        public int GetPriorityVehicule(int nZone)
        {
            if (m_nZoneType == 1)   return this.panelDetection1.GetPriorityVehicule(nZone);
            if (m_nZoneType == 2)   return this.panelTransition1.GetPriorityVehicule(nZone);

            return 2;
        }

        /// <summary>
        /// Obtient la priorité pour n'importe quel objet
        /// </summary>
        /// <param name="nZone">Numéro de la zone de détection (0..n)</param>
        /// <returns>Priorité</returns>
        public int GetPriorityOther(int nZone)
        {
            if (m_nZoneType == 1)   return this.panelDetection1.GetPriorityOther(nZone);
            if (m_nZoneType == 2)   return this.panelTransition1.GetPriorityOther(nZone);

            return 3;
        }

        /// <summary>
        /// Indique si la zone appelle un preset, et si oui, lequel
        /// </summary>
        /// <param name="nZone">Numéro de la zone de détection (0..n)</param>
        /// <returns>true si preset</returns>
        public bool GetCallPreset(int nZone)
        {
            if (m_nZoneType == 1)   return this.panelDetection1.GetCallPreset(nZone);
            if (m_nZoneType == 2)   return this.panelTransition1.GetCallPreset(nZone);

            return false;
        }

        /// <summary>
        /// Obtient le preset correspondant à la zone
        /// </summary>
        /// <param name="nZone">Numéro de la zone de détection (0..n)</param>
        /// <returns>Numéro de preset. 0 si pas de preset</returns>
        public int GetPresetNo(int nZone)
        {
            if (m_nZoneType == 1)   return this.panelDetection1.GetPresetNo(nZone);
            if (m_nZoneType == 2)   return this.panelTransition1.GetPresetNo(nZone);

            return 0;
        }

        /// <summary>
        /// Obtient la durée d'enregistrement
        /// </summary>
        /// <param name="nZone">Numéro de la zone de détection (0..n)</param>
        /// <returns>Durée d'enregistrement. 0 si illimitée</returns>
        public int GetDuring(int nZone)
        {
            if (m_nZoneType == 1)   return this.panelDetection1.GetDuring(nZone);
            if (m_nZoneType == 2)   return this.panelTransition1.GetDuring(nZone);

            return 3;
        }
        
        /// <summary>
        /// Obtient la priorité pour une personne en arrière-plan
        /// </summary>
        /// <returns>Priorité</returns>
        public int GetBkgPriorityPerson()
        {
            if (m_nZoneType == 1)   return this.panelDetection1.GetBkgPriorityPerson();

            return 2;
        }

        /// <summary>
        /// Obtient la priorité pour un véhicule en arrière-plan
        /// </summary>
        /// <returns>Priorité</returns>
        public int GetBkgPriorityVehicule()
        {
            if (m_nZoneType == 1)   return this.panelDetection1.GetBkgPriorityVehicule();

            return 3;
        }

        /// <summary>
        /// Obtient la priorité pour n'importe quel objet d'arrière-plan
        /// </summary>
        /// <returns>Priorité</returns>
        public int GetBkgPriorityOther()
        {
            if (m_nZoneType == 1)   return this.panelDetection1.GetBkgPriorityOther();

            return 4;
        }


        /// <summary>
        /// Définit le niveau de priorité pour les objets de type humain en arrière plan
        /// </summary>
        /// <param name="nPriority">Niveau de priorité (1..4)</param>
        public void SetBkgPriorityPerson(int nPriority)
        {
            this.panelDetection1.SetBkgPriorityPerson(nPriority);
        }


        /// <summary>
        /// Définit le niveau de priorité pour les objets de type véhicule en arrière plan
        /// </summary>
        /// <param name="nPriority">Niveau de priorité (1..4)</param>
        public void SetBkgPriorityVehicule(int nPriority)
        {
            this.panelDetection1.SetBkgPriorityVehicule(nPriority);
        }


        /// <summary>
        /// Définit le niveau de priorité pour tout autre objet en arrière-plan
        /// </summary>
        /// <param name="nPriority">Niveau de priorité (1..4)</param>
        public void SetBkgPriorityOther(int nPriority)
        {
            this.panelDetection1.SetBkgPriorityOther(nPriority);
        }

        /// <summary>
        /// Obtient les valeurs de sensibilité et seuil de movement
        /// </summary>
        /// <param name="nSensibility">Sensibilité</param>
        /// <param name="nMotionLevel">Seuil de movement</param>
        public void GetMotionDetectionLevels(ref int nSensibility, ref int nMotionLevel)
        {
            this.panelMotion1.GetMotionDetectionLevels(ref nSensibility, ref nMotionLevel);
        }

        /// <summary>
        /// Définit les niveaux de sensibilité et de mouvement.
        /// </summary>
        /// <param name="nSensibility">Sensibilité</param>
        /// <param name="nMotionLevel">Seuil de mouvement</param>
        public void SetMotionDetectionLevels(int nSensibility, int nMotionLevel)
        {
            this.panelMotion1.SetMotionDetectionLevels(nSensibility, nMotionLevel);
        }

        /// <summary>
        /// Définit le mode de zones de dimension
        /// </summary>
        /// <param name="bManualMode">true pour mode manuel, false sinon</param>
        public void SetDimensionZonesMode(bool bManualMode)
        {
            this.panelDimension1.SetDimensionZonesMode(bManualMode);
        }

        /// <summary>
        /// Obtient le mode des zones de dimensionnement (true = manual)
        /// </summary>
        /// <returns></returns>
        public bool GetDimensionZonesMode()
        {
            return this.panelDimension1.GetDimensionZonesMode ();
        }


        /// <summary>
        /// Définit la vérification de la detection des obstructions
        /// </summary>
        /// <param name="bEnable">true pour activer</param>
        public void SetCheckDetectObstructions(bool bEnable)
        {
            this.panelDimension1.SetCheckDetectObstructions(bEnable);
        }

        /// <summary>
        /// Obtient la vérification de détection des obstructions
        /// </summary>
        /// <returns></returns>
        public bool GetCheckDetectObstructions()
        {
            return this.panelDimension1.GetCheckDetectObstructions();
        }
        
        #region SubPanel Events Handlers
        private void panelMask1_ButtonClear(object sender, System.EventArgs e)
        {
            this.OnButtonClear(e);

        }

        private void panelMask1_ButtonCloseZone(object sender, System.EventArgs e)
        {
            this.OnButtonCloseZone(e);

        }

        private void panelMask1_ButtonDraw(object sender, System.EventArgs e)
        {
            this.OnButtonDraw(e);

        }

        private void panelMask1_ButtonEdit(object sender, System.EventArgs e)
        {
            this.OnButtonEdit(e);

        }

        private void panelMask1_ButtonErase(object sender, System.EventArgs e)
        {
            this.OnButtonErase(e);

        }

        private void panelMask1_ButtonPattern(object sender, System.EventArgs e)
        {
            this.OnButtonPattern(e);

        }

        private void panelMask1_ButtonPositionning(object sender, System.EventArgs e)
        {
            this.OnButtonPositionning(e);

        }

        private void panelMask1_PatternChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPatternChanged(e);

        }

        private void panelMask1_PtzAbsolutePositionning(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPtzAbsolutePositionning(e);

        }

        private void panelMask1_PtzStart(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPtzStart(e);

        }

        private void panelMask1_PtzStop(object sender, System.EventArgs e)
        {
            this.OnPtzStop(e);

        }

        private void panelMask1_ZoneAdded(object sender, DorrezoPublicDelegates.StringEventArgs e)
        {
            this.OnZoneAdded(e);

        }

        private void panelMask1_ZoneDeleted(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoneDeleted(e);

        }

        private void panelMask1_ZoneSelected(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoneSelected(e);
        }

        private void panelMask1_ZoneSwitchOrder(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoneSwitchOrder(e);

        }
        private void panelMask1_ZoomSliderChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoomSliderChanged(e);

        }


        private void panelTransition1_ButtonClear(object sender, System.EventArgs e)
        {
            this.OnButtonClear(e);

        }

        private void panelTransition1_ButtonCloseZone(object sender, System.EventArgs e)
        {
            this.OnButtonCloseZone(e);

        }

        private void panelTransition1_ButtonDraw(object sender, System.EventArgs e)
        {
            this.OnButtonDraw(e);

        }

        private void panelTransition1_ButtonEdit(object sender, System.EventArgs e)
        {
            this.OnButtonEdit(e);

        }

        private void panelTransition1_ButtonErase(object sender, System.EventArgs e)
        {
            this.OnButtonErase(e);

        }

        private void panelTransition1_ButtonPattern(object sender, System.EventArgs e)
        {
            this.OnButtonPattern(e);

        }

        private void panelTransition1_ButtonPositionning(object sender, System.EventArgs e)
        {
            this.OnButtonPositionning(e);

        }

        private void panelTransition1_PtzAbsolutePositionning(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPtzAbsolutePositionning(e);

        }

        private void panelTransition1_PtzStart(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPtzStart(e);

        }

        private void panelTransition1_PtzStop(object sender, System.EventArgs e)
        {
            this.OnPtzStop(e);

        }

        private void panelTransition1_PatternChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPatternChanged(e);

        }

        private void panelTransition1_ZoneAdded(object sender, DorrezoPublicDelegates.StringEventArgs e)
        {
            this.OnZoneAdded(e);

        }

        private void panelTransition1_ZoneDeleted(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoneDeleted(e);

        }

        private void panelTransition1_ZoneSelected(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoneSelected(e);

        }

        private void panelTransition1_ZoneSwitchOrder(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoneSwitchOrder(e);

        }
        private void panelTransition1_ZoomSliderChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoomSliderChanged(e);

        }

        private void panelTransition1_ButtonToggleArrow(object sender, System.EventArgs e)
        {
            this.OnButtonToggleArrow(e);

        }


        private void panelDetection1_ButtonClear(object sender, System.EventArgs e)
        {
            this.OnButtonClear(e);

        }

        private void panelDetection1_ButtonCloseZone(object sender, System.EventArgs e)
        {
            this.OnButtonCloseZone(e);

        }

        private void panelDetection1_ButtonDraw(object sender, System.EventArgs e)
        {
            this.OnButtonDraw(e);

        }

        private void panelDetection1_ButtonEdit(object sender, System.EventArgs e)
        {
            this.OnButtonEdit(e);

        }

        private void panelDetection1_ButtonErase(object sender, System.EventArgs e)
        {
            this.OnButtonErase(e);

        }

        private void panelDetection1_ButtonPattern(object sender, System.EventArgs e)
        {
            this.OnButtonPattern(e);

        }

        private void panelDetection1_ButtonPositionning(object sender, System.EventArgs e)
        {
            this.OnButtonPositionning(e);

        }

        private void panelDetection1_PtzAbsolutePositionning(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPtzAbsolutePositionning(e);

        }

        private void panelDetection1_PtzStart(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPtzStart(e);

        }

        private void panelDetection1_PtzStop(object sender, System.EventArgs e)
        {
            this.OnPtzStop(e);

        }

        private void panelDetection1_PatternChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPatternChanged(e);

        }

        private void panelDetection1_ZoneAdded(object sender, DorrezoPublicDelegates.StringEventArgs e)
        {
            this.OnZoneAdded(e);

        }

        private void panelDetection1_ZoneDeleted(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoneDeleted(e);

        }

        private void panelDetection1_ZoneSelected(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoneSelected(e);
        }

        private void panelDetection1_ZoneSwitchOrder(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoneSwitchOrder(e);

        }
        private void panelDetection1_ZoomSliderChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoomSliderChanged(e);

        }


        private void panelMotion1_ButtonEdit(object sender, System.EventArgs e)
        {
            this.OnButtonEdit(e);

        }

        private void panelMotion1_ButtonPattern(object sender, System.EventArgs e)
        {
            this.OnButtonPattern(e);

        }

        private void panelMotion1_ButtonPositionning(object sender, System.EventArgs e)
        {
            this.OnButtonPositionning(e);

        }

        private void panelMotion1_PatternChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPatternChanged(e);

        }

        private void panelMotion1_PtzAbsolutePositionning(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPtzAbsolutePositionning(e);

        }

        private void panelMotion1_PtzStart(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPtzStart(e);

        }

        private void panelMotion1_PtzStop(object sender, System.EventArgs e)
        {
            this.OnPtzStop(e);

        }
        private void panelMotion1_ZoomSliderChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoomSliderChanged(e);

        }

        private void panelMotion1_MotionLevelsChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnMotionLevelsChanged(e);

        }

        private void panelDimension1_ButtonEdit(object sender, System.EventArgs e)
        {
            this.OnButtonEdit(e);

        }

        private void panelDimension1_ButtonPattern(object sender, System.EventArgs e)
        {
            this.OnButtonPattern(e);

        }

        private void panelDimension1_ButtonPositionning(object sender, System.EventArgs e)
        {
            this.OnButtonPositionning(e);

        }

        private void panelDimension1_ButtonObjectMove(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnButtonObjectMove(e);

        }

        private void panelDimension1_DimensionZoneModeChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnDimensionZoneModeChanged(e);

        }

        private void panelDimension1_PtzAbsolutePositionning(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPtzAbsolutePositionning(e);

        }

        private void panelDimension1_PtzStart(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPtzStart(e);

        }

        private void panelDimension1_PtzStop(object sender, System.EventArgs e)
        {
            this.OnPtzStop(e);

        }

        private void panelDimension1_PatternChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPatternChanged(e);

        }

        private void panelDimension1_ZoneAdded(object sender, DorrezoPublicDelegates.StringEventArgs e)
        {
            this.OnZoneAdded(e);

        }

        private void panelDimension1_ZoneDeleted(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoneDeleted(e);

        }

        private void panelDimension1_ZoneSelected(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoneSelected(e);

        }
        private void panelDimension1_ZoomSliderChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoomSliderChanged(e);

        }

        private void panelAll1_ButtonEdit(object sender, System.EventArgs e)
        {
            this.OnButtonEdit(e);

        }

        private void panelAll1_ButtonPositionning(object sender, System.EventArgs e)
        {
            this.OnButtonPositionning(e);

        }

        private void panelAll1_PatternChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPatternChanged(e);

        }

        private void panelAll1_PtzAbsolutePositionning(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPtzAbsolutePositionning(e);

        }

        private void panelAll1_PtzStart(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnPtzStart(e);

        }

        private void panelAll1_PtzStop(object sender, System.EventArgs e)
        {
            this.OnPtzStop(e);

        }

        private void panelAll1_ZoomSliderChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            this.OnZoomSliderChanged(e);

        }
        #endregion

        public void ClearPresetList()
        {
            this.panelDetection1.ClearPresetList();
            this.panelTransition1.ClearPresetList();
        }

        public void AddPreset(string sName)
        {
            this.panelDetection1.AddPreset(sName);
            this.panelTransition1.AddPreset(sName);
        }

    }
}
