/*
 * Edits the setup of two alarm devices, each none, a board, a serial box or a network device,
 * along with the name and type of up to 32 input and 32 output pins. The constructor builds the
 * grids and fills the port and ID lists. FillInterface then fills the device, model and type
 * lists, and LoadOemSkin can replace the captions later and refill those lists while keeping the
 * current selections. Every change of device or model runs EnableControls, which asks
 * GetAlarmDeviceIOCount for pin counts to decide which fields, rows and headers show and how rows
 * are numbered. Callers set properties, per-pin values and camera ports, then read m_bAccepted
 * after the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DialogInterface
{
    public partial class AlarmSettingsForm : Form
    {
        #region Private Constant Data

        /// <summary>
        /// Rows built in each grid; per-pin methods ignore indexes outside 0..31. Two 16-pin boxes
        /// add up to exactly this many.
        /// </summary>
        private const int MAX_PIN = 32;

        #endregion

        #region Private Data

        /// <summary>
        /// Used only by LoadOemSkin to read replacement captions and messages.
        /// </summary>
        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
        private Color m_oEnabledColor = Color.White;
        private Color m_oDisabledColor = Color.FromArgb(172, 168, 153);
        /// <summary>
        /// Set true only when Accept passes ValidateInterface, and set false by Cancel; it starts
        /// false.
        /// </summary>
        public bool m_bAccepted = false;
        /// <summary>
        /// Indexed by the zero-based port index of the port combos (0 = COM1), filled through
        /// SetInUseCamPorts and read by ValidateInterface for serial-box devices only.
        /// </summary>
        private bool[] m_bInUseCamPorts = new bool[256];
        /// <summary>
        /// Until Load sets this, property setters only change the combos and skip EnableControls;
        /// Load runs EnableControls once itself.
        /// </summary>
        private bool m_bLoaded = false;

        public string m_sInstalledPath = "";

        /// <summary>
        /// Default captions, each of which LoadOemSkin may replace from the INI file. The second
        /// text gets the one-based port number appended, so port index 2 ends the message with
        /// "COM3".
        /// </summary>
        string m_sOemMsgSamePortAsCamera1 = "COM Port in use by camera";
        string m_sOemMsgSamePortAsCamera2 = "The following port cannot be selected because it's already in use by a camera: COM";
        string m_sOemMsgSamePortAndId1 = "Invalid alarm devices";
        string m_sOemMsgSamePortAndId2 = "The alarm devices cannot have the same port and ID.";

        /// <summary>
        /// The order of these four entries in the device lists fixes the index used everywhere: 0
        /// none, 1 board, 2 serial box, 3 network device. GetAlarmDeviceIOCount, EnableControls and
        /// ValidateInterface all test these numbers.
        /// </summary>
        string m_sOemAlarmDeviceNone = "None";
        string m_sOemAlarmDevice0 = "I/O Alarm Board";
        string m_sOemAlarmDevice1 = "Alarm Box DV76XX";
        string m_sOemAlarmDevice2 = "ONVIF";

        /// <summary>
        /// Added in this order, so model indexes 0, 1 and 2 match the branches in
        /// GetAlarmDeviceIOCount.
        /// </summary>
        string m_sOemAlarmBoxModel0 = "DV7608 external box";
        string m_sOemAlarmBoxModel1 = "DV7609 internal card";
        string m_sOemAlarmBoxModel2 = "DV7616 external box";

        /// <summary>
        /// Input rows list only types 0 and 1 and output rows list all seven, which is why
        /// SetAlarmInputType accepts 0..1 and SetAlarmOutputType accepts 0..6.
        /// </summary>
        string m_sOemAlarmType0 = "Normally Opened";
        string m_sOemAlarmType1 = "Normally Closed";
        string m_sOemAlarmType2 = "Normally Opened (Pulse)";
        string m_sOemAlarmType3 = "Normally Closed (Pulse)";
        string m_sOemAlarmType4 = "Reliability (Normally Opened)";
        string m_sOemAlarmType5 = "Reliability (Normally Closed)";
        string m_sOemAlarmType6 = "Reliability (Heartbeat)";

        /// <summary>
        /// Passed to every message box; when true the window also loses its control box.
        /// </summary>
        private bool m_bEmbeddedMode = true;

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Grid rows must exist before FillInterface runs, because it rebuilds the type list of
        /// every row.
        /// </summary>
        public AlarmSettingsForm(bool bEmbeddedMode)
        {
            // Starts with no port marked as used by a camera.
            for (int nPort = 0; nPort < 256; nPort++)
            {
                m_bInUseCamPorts[nPort] = false;
            }

            InitializeComponent();

            m_bEmbeddedMode = bEmbeddedMode;
            ControlBox = !bEmbeddedMode;

            CreateGrids();

            comboComPort1.Clear();
            comboComPort2.Clear();
            // Twenty entries COM1..COM20, so a combo index is the port number minus one; the
            // ComPort setters clamp to 0..19 for this reason.
            for (int i = 1; i <= 20; i++)
            {
                comboComPort1.AddString("COM" + i.ToString());
                comboComPort2.AddString("COM" + i.ToString());
            }
            // The two devices start on different ports, so two serial boxes that both keep ID 0 do
            // not trip the same-port-and-ID check.
            comboComPort1.SelectedIndex = 0;
            comboComPort2.SelectedIndex = 1;

            comboDeviceId1.Clear();
            comboDeviceId2.Clear();
            // 256 entries whose index equals the ID value, matching the 0..255 clamp in the
            // DeviceId setters.
            for (int i = 0; i <= 255; i++)
            {
                comboDeviceId1.AddString(i.ToString());
                comboDeviceId2.AddString(i.ToString());
            }
            comboDeviceId1.SelectedIndex = 0;
            comboDeviceId2.SelectedIndex = 0;

            // Nothing is selected yet, so each device and model combo ends at index 0 with the
            // default captions.
            FillInterface();
        }

        #endregion

        #region Private Methods

        private void AlarmSettingsForm_Load(object sender, EventArgs e)
        {
            // From here on, property setters refresh the layout at once.
            m_bLoaded = true;

            // The "no inputs/outputs" messages take the place of the column headers, which
            // EnableControls hides whenever the matching count is zero.
            lbNoAlarmInputs.Location = lbAlarmName.Location;
            lbNoAlarmOutputs.Location = lbRelayName.Location;

            // The network panels cover the same area as the model, port and ID fields; bringing
            // them to the front lets them hide those fields when a network device is chosen.
            panelIp1.BringToFront();
            panelIp2.BringToFront();

            // First full refresh, reflecting any values set through the properties before loading.
            EnableControls();
        }

        /// <summary>
        /// Builds MAX_PIN rows of three cells (number, name, type) in both grids, with no spacing,
        /// no header line and no row selection by click.
        /// </summary>
        private void CreateGrids()
        {
            gridInput.EnableLineClickSelection(false);
            gridOutput.EnableLineClickSelection(false);

            gridInput.SetColSpacing(0);
            gridOutput.SetColSpacing(0);

            gridInput.SetRowSpacing(0);
            gridOutput.SetRowSpacing(0);

            int nLineHeight = 20;
            gridInput.ShowHeaderLine(false, nLineHeight);
            gridOutput.ShowHeaderLine(false, nLineHeight);

            int nNumberBoxWidth = 30;
            // Worked with the 342-pixel grid width: name = (342 - 30) / 3 = 104 and type = 342 -
            // 30 - 104 = 208. Both grids use these widths, and both are 342 wide.
            int nNameBoxWidth = (gridInput.Width  - nNumberBoxWidth) / 3;
            int nTypeBoxWidth = gridInput.Width  - nNumberBoxWidth - nNameBoxWidth;

            for (int nIndex = 0; nIndex < MAX_PIN; nIndex++)
            {
                // Only the first 8 rows start enabled; EnableControls later shows exactly as many
                // rows as the chosen devices supply.
                bool bEnableLine = (nIndex < 8);
                
                gridInput.AddLine(nLineHeight, bEnableLine);
                gridOutput.AddLine(nLineHeight, bEnableLine);

                gridInput.AddCell(nIndex, 0, nNumberBoxWidth, 0, false);
                gridOutput.AddCell(nIndex, 0, nNumberBoxWidth, 0, false);

                gridInput.AddCell(nIndex, 1, nNameBoxWidth, 0, false);
                gridOutput.AddCell(nIndex, 1, nNameBoxWidth, 0, false);

                gridInput.AddCell(nIndex, 2, nTypeBoxWidth, 0, false);
                gridOutput.AddCell(nIndex, 2, nTypeBoxWidth, 0, false);

                gridInput.SetText(nIndex, 0, (nIndex + 1).ToString() + ":");
                gridOutput.SetText(nIndex, 0, (nIndex + 1).ToString() + ":");

                gridInput.SetText(nIndex, 1, "Input " + (nIndex + 1).ToString());
                gridOutput.SetText(nIndex, 1, "Output " + (nIndex + 1).ToString());

                // A single starting entry; FillInterface clears each row's list and refills it
                // right after construction.
                gridInput.ListAdd(nIndex, 2, m_sOemAlarmType4);
                gridOutput.ListAdd(nIndex, 2, m_sOemAlarmType4);
            }

            // Replaces the "Input N" and "Output N" names just written with empty names.
            SetDefaultNames();
        }

        public void LoadOemSkin(string oPath)
        {
            // Looks for AlarmSettings.ini in a Captions folder under oPath. If
            // SetNewPathAndFileName returns false, no caption or list changes.
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "AlarmSettings.ini"))
            {
                // Applies captions to the controls by their Tag keys, such as LB_MODEL or
                // BTN_ACCEPT.
                m_oIniFile.LoadOemStringsFromTag(Controls);

                // Each Read falls back to the built-in English text when the key is absent.
                m_sOemAlarmDeviceNone = m_oIniFile.Read("LABELS", "LB_ALARM_DEVICE_NONE", "None");
                m_sOemAlarmDevice0 = m_oIniFile.Read("LABELS", "LB_ALARM_DEVICE0", "I/O Alarm Board");
                m_sOemAlarmDevice1 = m_oIniFile.Read("LABELS", "LB_ALARM_DEVICE1", "Alarm Box DV76XX");
                m_sOemAlarmDevice2 = m_oIniFile.Read("LABELS", "LB_ALARM_DEVICE2", "ONVIF");

                m_sOemAlarmBoxModel0 = m_oIniFile.Read("LABELS", "LB_ALARMBOX_MODEL0", "DV7608 external box");
                m_sOemAlarmBoxModel1 = m_oIniFile.Read("LABELS", "LB_ALARMBOX_MODEL1", "DV7609 internal card");
                m_sOemAlarmBoxModel2 = m_oIniFile.Read("LABELS", "LB_ALARMBOX_MODEL2", "DV7616 external box");

                m_sOemAlarmType0 = m_oIniFile.Read("LABELS", "LB_ALARM_TYPE0", "Normally Opened");
                m_sOemAlarmType1 = m_oIniFile.Read("LABELS", "LB_ALARM_TYPE1", "Normally Closed");
                m_sOemAlarmType2 = m_oIniFile.Read("LABELS", "LB_ALARM_TYPE2", "Normally Opened (Pulse)");
                m_sOemAlarmType3 = m_oIniFile.Read("LABELS", "LB_ALARM_TYPE3", "Normally Closed (Pulse)");
                m_sOemAlarmType4 = m_oIniFile.Read("LABELS", "LB_ALARM_TYPE4", "Reliability (Normally Opened)");
                m_sOemAlarmType5 = m_oIniFile.Read("LABELS", "LB_ALARM_TYPE5", "Reliability (Normally Closed)");
                m_sOemAlarmType6 = m_oIniFile.Read("LABELS", "LB_ALARM_TYPE6", "Reliability (Heartbeat)");

                m_sOemMsgSamePortAsCamera1 = m_oIniFile.Read("MESSAGES", "MSG_SAME_PORT_AS_CAMERA1", "COM Port in use by camera");
                m_sOemMsgSamePortAsCamera2 = m_oIniFile.Read("MESSAGES", "MSG_SAME_PORT_AS_CAMERA2", "The following port cannot be selected because it's already in use by a camera: COM");
                m_sOemMsgSamePortAndId1 = m_oIniFile.Read("MESSAGES", "MSG_SAME_PORT_AND_ID1", "Invalid alarm devices");
                m_sOemMsgSamePortAndId2 = m_oIniFile.Read("MESSAGES", "MSG_SAME_PORT_AND_ID2", "The alarm devices cannot have the same port and ID.");

                // Rebuilds the lists with the new captions and keeps the current selections.
                FillInterface();
            }
        }

        /// <summary>
        /// Each list is rebuilt the same way: save the selected index, clear, add the entries in
        /// their fixed order, then restore the index. An unselected list (-1) comes back at 0.
        /// </summary>
        private void FillInterface()
        {
            int nTemp = comboDevice1.SelectedIndex;
            comboDevice1.Clear();
            comboDevice1.AddString(m_sOemAlarmDeviceNone);
            comboDevice1.AddString(m_sOemAlarmDevice0);
            comboDevice1.AddString(m_sOemAlarmDevice1);
            comboDevice1.AddString(m_sOemAlarmDevice2);
            if (nTemp < 0) nTemp = 0;
            comboDevice1.SelectedIndex = nTemp;

            nTemp = comboDevice2.SelectedIndex;
            comboDevice2.Clear();
            comboDevice2.AddString(m_sOemAlarmDeviceNone);
            comboDevice2.AddString(m_sOemAlarmDevice0);
            comboDevice2.AddString(m_sOemAlarmDevice1);
            comboDevice2.AddString(m_sOemAlarmDevice2);
            if (nTemp < 0) nTemp = 0;
            comboDevice2.SelectedIndex = nTemp;

            nTemp = comboModel1.SelectedIndex;
            comboModel1.Clear();
            comboModel1.AddString(m_sOemAlarmBoxModel0);
            comboModel1.AddString(m_sOemAlarmBoxModel1);
            comboModel1.AddString(m_sOemAlarmBoxModel2);
            if (nTemp < 0) nTemp = 0;
            comboModel1.SelectedIndex = nTemp;

            nTemp = comboModel2.SelectedIndex;
            comboModel2.Clear();
            comboModel2.AddString(m_sOemAlarmBoxModel0);
            comboModel2.AddString(m_sOemAlarmBoxModel1);
            comboModel2.AddString(m_sOemAlarmBoxModel2);
            if (nTemp < 0) nTemp = 0;
            comboModel2.SelectedIndex = nTemp;

            for (int nIndex = 0; nIndex < MAX_PIN; nIndex++)
            {
                // Each grid row keeps its own type list, so the save-clear-restore is done per
                // row. For example, an output row on type 5 is still on type 5 after new captions
                // load.
                nTemp = gridInput.GetSelectedIndex(nIndex, 2);
                gridInput.ListClear(nIndex, 2);
                gridInput.ListAdd(nIndex, 2, m_sOemAlarmType0);
                gridInput.ListAdd(nIndex, 2, m_sOemAlarmType1);
                if (nTemp < 0) nTemp = 0;
                gridInput.SetSelectedIndex(nIndex, 2, nTemp);
            }

            for (int nIndex = 0; nIndex < MAX_PIN; nIndex++)
            {
                nTemp = gridOutput.GetSelectedIndex(nIndex, 2);
                gridOutput.ListClear(nIndex, 2);
                gridOutput.ListAdd(nIndex, 2, m_sOemAlarmType0);
                gridOutput.ListAdd(nIndex, 2, m_sOemAlarmType1);
                gridOutput.ListAdd(nIndex, 2, m_sOemAlarmType2);
                gridOutput.ListAdd(nIndex, 2, m_sOemAlarmType3);
                gridOutput.ListAdd(nIndex, 2, m_sOemAlarmType4);
                gridOutput.ListAdd(nIndex, 2, m_sOemAlarmType5);
                gridOutput.ListAdd(nIndex, 2, m_sOemAlarmType6);
                if (nTemp < 0) nTemp = 0;
                gridOutput.SetSelectedIndex(nIndex, 2, nTemp);
            }
        }

        private void BtnAccept_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // On failure ValidateInterface has already shown its message, and the form stays open
            // with nothing changed.
            if (ValidateInterface() == true)
            {
                m_bAccepted = true;
                Close();
            }
        }

        private void BtnCancel_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // Marks the dialog as not accepted before closing, so the caller ignores the edited
            // values.
            m_bAccepted = false;
            Close();
        }

        private void BtnDefault_ButtonClick(object sender, VstPublicDelegates.ButtonEventArgs e)
        {
            // Clears all 64 pin names, shown or hidden; pin types are left as they are.
            SetDefaultNames();
        }

        private void SetDefaultNames()
        {
            // Covers every row, including rows EnableControls has hidden.
            for (int nIndex = 0; nIndex < MAX_PIN; nIndex++)
            {
                gridInput.SetText(nIndex, 1, "");
                gridOutput.SetText(nIndex, 1, "");
            }
        }

        /// <summary>
        /// Returns true unless a check fails, and shows a message only for the first check that
        /// fails. All three checks apply only to devices set to index 2, the serial box; other
        /// device kinds always pass.
        /// </summary>
        private bool ValidateInterface()
        {
            bool bResult = false;

            int nComPort1 = comboComPort1.SelectedIndex;
            int nComPort2 = comboComPort2.SelectedIndex;

            int nDevice1 = comboDevice1.SelectedIndex;
            int nDevice2 = comboDevice2.SelectedIndex;

            // Device A is checked first. For example, device A as a serial box on combo index 2
            // with port 2 marked in use produces a message ending in "COM3".
            if (m_bInUseCamPorts[nComPort1] == true && nDevice1 == 2)
            {
                string sMsg2 = m_sOemMsgSamePortAsCamera2 + (nComPort1 + 1).ToString();
                GalraRo.MsgBox.ShowModal(m_sOemMsgSamePortAsCamera1, sMsg2, VstPublicEnums.MsgBoxStyle.OK, m_bEmbeddedMode);
            }
            else if (m_bInUseCamPorts[nComPort2] == true && nDevice2 == 2)
            {
                string sMsg2 = m_sOemMsgSamePortAsCamera2 + (nComPort2 + 1).ToString();
                GalraRo.MsgBox.ShowModal(m_sOemMsgSamePortAsCamera1, sMsg2, VstPublicEnums.MsgBoxStyle.OK, m_bEmbeddedMode);
            }
            else
            {
                int nDevice1ID = comboDeviceId1.SelectedIndex;
                int nDevice2ID = comboDeviceId2.SelectedIndex;

                // Fails only when both are serial boxes on the same port with the same ID; a
                // different port or a different ID passes.
                if (nDevice1 == 2 && nDevice2 == 2 && nComPort1 == nComPort2 && nDevice1ID == nDevice2ID)
                {
                    GalraRo.MsgBox.ShowModal(m_sOemMsgSamePortAndId1, m_sOemMsgSamePortAndId2, VstPublicEnums.MsgBoxStyle.OK, m_bEmbeddedMode);
                }
                else
                {
                    bResult = true;
                }
            }

            return bResult;
        }

        private void comboDevice1_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // Changing the device kind changes which fields, rows and numbering apply, so the
            // whole layout is recomputed.
            EnableControls();
        }

        private void comboDevice2_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Recomputes the whole layout from the current device and model selections. It is safe to
        /// call repeatedly because it reassigns each visibility, enable state and label it touches.
        /// </summary>
        private void EnableControls()
        {
            // The network panel shows only for index 3, covering the serial fields beneath it.
            panelIp1.Visible = comboDevice1.SelectedIndex == 3;
            panelIp2.Visible = comboDevice2.SelectedIndex == 3;

            // For none (0) or the board (1), the serial fields stay visible but disabled.
            bool bEnable = comboDevice1.SelectedIndex == 2;

            comboComPort1.Enabled = bEnable;
            comboDeviceId1.Enabled = bEnable;
            comboModel1.Enabled = bEnable;
            lbModel1.Enabled = bEnable;
            lbComPort1.Enabled = bEnable;
            lbDeviceId1.Enabled = bEnable;
            
            bEnable = comboDevice2.SelectedIndex == 2;

            comboComPort2.Enabled = bEnable;
            comboDeviceId2.Enabled = bEnable;
            comboModel2.Enabled = bEnable;
            lbModel2.Enabled = bEnable;
            lbComPort2.Enabled = bEnable;
            lbDeviceId2.Enabled = bEnable;
            
            int nTotalAlarmInputs = 0;
            int nTotalRelayOutputs = 0;

            int nAlarm1Inputs = 0;
            int nAlarm1Outputs = 0;
            int nAlarm2Inputs = 0;
            int nAlarm2Outputs = 0;
            int nInputCount = 0;
            int nOutputCount = 0;

            int alarmDevice = comboDevice1.SelectedIndex;
            int model = comboModel1.SelectedIndex;
            // Device A is counted first, so A's pins take the first rows and B's pins follow after
            // them.
            GetAlarmDeviceIOCount(alarmDevice, model, ref nInputCount, ref nOutputCount);
                
            nAlarm1Inputs = nInputCount;
            nAlarm1Outputs = nOutputCount;
            nTotalAlarmInputs += nInputCount;
            nTotalRelayOutputs += nOutputCount;

            alarmDevice = comboDevice2.SelectedIndex;
            model = comboModel2.SelectedIndex;
            nInputCount = 0;
            nOutputCount = 0;
            GetAlarmDeviceIOCount(alarmDevice, model, ref nInputCount, ref nOutputCount);
                
            nAlarm2Inputs = nInputCount;
            nAlarm2Outputs = nOutputCount;
            nTotalAlarmInputs += nInputCount;
            nTotalRelayOutputs += nOutputCount;

            // A/B prefixes are used whenever device B supplies any pin. If B has pins and A has
            // none, row 0 already equals nAlarm1Inputs and numbering starts at "B1:".
            bool bTwoAlarms = (nAlarm2Inputs > 0) || (nAlarm2Outputs > 0);

            for (int nIndex = 0; nIndex < MAX_PIN; nIndex++)
            {
                bool bEnableInput = nIndex < nTotalAlarmInputs;
                bool bEnableOutput = nIndex < nTotalRelayOutputs;
                // Passes true for rows 0..30 and false only for row 31, the final call of the
                // loop.
                bool bPreventRefresh = nIndex < 31;

                gridInput.ShowLine(nIndex, bEnableInput, bPreventRefresh);
                gridOutput.ShowLine(nIndex, bEnableOutput, bPreventRefresh);
            }

            int nCaseIndex = 0;
            string sIndexPrefix = "A";
            // Example: A is the board (8 in) and B is serial model 1 (8 in, 4 out). Input rows 0-7
            // read "A1:".."A8:" and rows 8-15 read "B1:".."B8:"; output rows 8-11 read
            // "B1:".."B4:". Hidden rows keep whatever label they had.
            for (int Index = 0; Index < nTotalAlarmInputs; Index++)
            {
                if (Index == nAlarm1Inputs)
                {
                    nCaseIndex = 0;
                    sIndexPrefix = "B";
                }

                // With only device A supplying pins, rows are numbered plainly: "1:", "2:" and so
                // on.
                if (bTwoAlarms == false) sIndexPrefix = "";

                gridInput.SetText(Index, 0, sIndexPrefix + (nCaseIndex + 1).ToString() + ":");
                nCaseIndex++;
            }

            nCaseIndex = 0;
            sIndexPrefix = "A";
            for (int Index = 0; Index < nTotalRelayOutputs; Index++)
            {
                if (Index == nAlarm1Outputs)
                {
                    nCaseIndex = 0;
                    sIndexPrefix = "B";
                }

                if (bTwoAlarms == false) sIndexPrefix = "";

                gridOutput.SetText(Index, 0, sIndexPrefix + (nCaseIndex + 1).ToString() + ":");
                nCaseIndex++;
            }

            // The headers show only when their grid has at least one pin; otherwise the matching
            // message label shows in their place.
            lbAlarmName.Visible = nTotalAlarmInputs > 0;
            lbAlarmType.Visible = nTotalAlarmInputs > 0;
            lbRelayName.Visible = nTotalRelayOutputs > 0;
            lbRelayType.Visible = nTotalRelayOutputs > 0;

            lbNoAlarmInputs.Visible = nTotalAlarmInputs <= 0;
            lbNoAlarmOutputs.Visible = nTotalRelayOutputs <= 0;
        }

        /// <summary>
        /// Maps a device and model to pin counts. None gives 0/0, the board 8/8 and the network
        /// device 0 inputs with 2 outputs. Any other device index takes the model branch: model 0
        /// gives 8/8, model 1 gives 8/4 and any other model gives 16/16. The largest total, two
        /// 16-pin boxes, equals MAX_PIN.
        /// </summary>
        private void GetAlarmDeviceIOCount(int nAlarmDevice, int nModel, ref int nInputCount, ref int nOutputCount)
        {
            nInputCount = 16;
            nOutputCount = 16;
            
            if (nAlarmDevice == 0) // None
            {
                nInputCount = 0;
                nOutputCount = 0;
            }
            else if (nAlarmDevice == 1) // I/O Alarm Board
            {
                nInputCount = 8;
                nOutputCount = 8;
            }
            else if (nAlarmDevice == 3) // IP Alarm Devices (ONVIF)
            {
                nInputCount = 0;
                nOutputCount = 2;
            }
            else
            {
                if (nModel == 0) // DV7608 external box
                {
                    nInputCount = 8;
                    nOutputCount = 8;
                }
                else if (nModel == 1) // DV7609 internal card
                {
                    nInputCount = 8;
                    nOutputCount = 4;
                }
                else // DV7616 external box
                {
                    nInputCount = 16;
                    nOutputCount = 16;
                }
            }
        }

        private void comboModel1_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            // A model change alters pin counts, so rows and numbering are recomputed.
            EnableControls();
        }

        private void comboModel2_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
        {
            EnableControls();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Index into the device list (0 none .. 3 network). The setter clamps out-of-range values,
        /// so 7 selects 3, and it refreshes the layout only after Load.
        /// </summary>
        public int AlarmDevice1
        {
            get { return comboDevice1.SelectedIndex; }
            set
            {
                int nTemp = value;
                if (nTemp < 0) nTemp = 0;
                if (nTemp > 3) nTemp = 3;
                comboDevice1.SelectedIndex = nTemp;

                if (m_bLoaded) EnableControls();
            }
        }

        public int AlarmDevice2
        {
            get { return comboDevice2.SelectedIndex; }
            set
            {
                int nTemp = value;
                if (nTemp < 0) nTemp = 0;
                if (nTemp > 3) nTemp = 3;
                comboDevice2.SelectedIndex = nTemp;

                if (m_bLoaded) EnableControls();
            }
        }

        /// <summary>
        /// Model index 0..2 in the order of the model captions; it only affects pin counts when the
        /// device is index 2.
        /// </summary>
        public int DeviceModel1
        {
            get { return comboModel1.SelectedIndex; }
            set
            {
                int nTemp = value;
                if (nTemp < 0) nTemp = 0;
                if (nTemp > 2) nTemp = 2;
                comboModel1.SelectedIndex = nTemp;

                if (m_bLoaded) EnableControls();
            }
        }

        public int DeviceModel2
        {
            get { return comboModel2.SelectedIndex; }
            set
            {
                int nTemp = value;
                if (nTemp < 0) nTemp = 0;
                if (nTemp > 2) nTemp = 2;
                comboModel2.SelectedIndex = nTemp;

                if (m_bLoaded) EnableControls();
            }
        }

        /// <summary>
        /// Zero-based: 0 means COM1 and 19 means COM20. The same index is used in SetInUseCamPorts
        /// and ValidateInterface.
        /// </summary>
        public int ComPort1
        {
            get { return comboComPort1.SelectedIndex; }
            set
            {
                int nTemp = value;
                if (nTemp < 0) nTemp = 0;
                if (nTemp > 19) nTemp = 19;
                comboComPort1.SelectedIndex = nTemp;

                if (m_bLoaded) EnableControls();
            }
        }

        public int ComPort2
        {
            get { return comboComPort2.SelectedIndex; }
            set
            {
                int nTemp = value;
                if (nTemp < 0) nTemp = 0;
                if (nTemp > 19) nTemp = 19;
                comboComPort2.SelectedIndex = nTemp;

                if (m_bLoaded) EnableControls();
            }
        }

        /// <summary>
        /// The combo index equals the ID value, 0..255.
        /// </summary>
        public int DeviceId1
        {
            get { return comboDeviceId1.SelectedIndex; }
            set
            {
                int nTemp = value;
                if (nTemp < 0) nTemp = 0;
                if (nTemp > 255) nTemp = 255;
                comboDeviceId1.SelectedIndex = nTemp;

                if (m_bLoaded) EnableControls();
            }
        }

        public int DeviceId2
        {
            get { return comboDeviceId2.SelectedIndex; }
            set
            {
                int nTemp = value;
                if (nTemp < 0) nTemp = 0;
                if (nTemp > 255) nTemp = 255;
                comboDeviceId2.SelectedIndex = nTemp;

                if (m_bLoaded) EnableControls();
            }
        }

        /// <summary>
        /// Network fields pass text through unchanged and do not run EnableControls.
        /// </summary>
        public string NetworkAddress1
        {
            get { return tbAddress1.Text; }
            set { tbAddress1.Text = value; }
        }

        /// <summary>
        /// Stored as text in a numeric-only box of at most five characters, converted with
        /// Convert.ToInt32 on read.
        /// </summary>
        public int NetworkPort1
        {
            get { return Convert.ToInt32(tbPort1.Text); }
            set { tbPort1.Text = value.ToString(); }
        }

        public string NetworkUsername1
        {
            get { return tbUsername1.Text; }
            set { tbUsername1.Text = value; }
        }

        public string NetworkPassword1
        {
            get { return tbPassword1.Text; }
            set { tbPassword1.Text = value; }
        }

        public string NetworkAddress2
        {
            get { return tbAddress2.Text; }
            set { tbAddress2.Text = value; }
        }

        public int NetworkPort2
        {
            get { return Convert.ToInt32(tbPort2.Text); }
            set { tbPort2.Text = value.ToString(); }
        }

        public string NetworkUsername2
        {
            get { return tbUsername2.Text; }
            set { tbUsername2.Text = value; }
        }

        public string NetworkPassword2
        {
            get { return tbPassword2.Text; }
            set { tbPassword2.Text = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// nIndex is a grid row, not a pin of one device: device B's pins start at the row after
        /// A's count. Out-of-range indexes are ignored, and the getters return "" or 0 for them.
        /// </summary>
        public void SetAlarmInputName(int nIndex, string sName)
        {
            if (nIndex >= 0 && nIndex < MAX_PIN)
            {
                gridInput.SetText(nIndex, 1, sName);
            }
        }

        public string GetAlarmInputName(int nIndex)
        {
            if (nIndex >= 0 && nIndex < MAX_PIN)
            {
                return gridInput.GetText(nIndex, 1);
            }
            else return "";
        }

        public void SetAlarmOutputName(int nIndex, string sName)
        {
            if (nIndex >= 0 && nIndex < MAX_PIN)
            {
                gridOutput.SetText(nIndex, 1, sName);
            }
        }

        public string GetAlarmOutputName(int nIndex)
        {
            if (nIndex >= 0 && nIndex < MAX_PIN)
            {
                return gridOutput.GetText(nIndex, 1);
            }
            else return "";
        }

        /// <summary>
        /// Only 0 and 1 are accepted, the two entries FillInterface puts in input rows; any other
        /// value leaves the current type.
        /// </summary>
        public void SetAlarmInputType(int nIndex, int nType)
        {
            if (nIndex >= 0 && nIndex < MAX_PIN && nType >= 0 && nType <= 1)
            {
                gridInput.SetSelectedIndex(nIndex, 2, nType);
            }
        }

        public int GetAlarmInputType(int nIndex)
        {
            if (nIndex >= 0 && nIndex < MAX_PIN)
            {
                return gridInput.GetSelectedIndex(nIndex, 2);
            }
            else return 0;
        }

        /// <summary>
        /// Accepts 0..6, the seven output type entries, in the order FillInterface adds them.
        /// </summary>
        public void SetAlarmOutputType(int nIndex, int nType)
        {
            if (nIndex >= 0 && nIndex < MAX_PIN && nType >= 0 && nType <= 6)
            {
                gridOutput.SetSelectedIndex(nIndex, 2, nType);
            }
        }

        public int GetAlarmOutputType(int nIndex)
        {
            if (nIndex >= 0 && nIndex < MAX_PIN)
            {
                return gridOutput.GetSelectedIndex(nIndex, 2);
            }
            else return 0;
        }

        /// <summary>
        /// nPort uses the zero-based combo index (0 = COM1). Marks are checked only when Accept is
        /// pressed, not while the user picks a port.
        /// </summary>
        public void SetInUseCamPorts(int nPort, bool bInUse)
        {
            if (nPort >= 0 && nPort <= 255)
            {
                m_bInUseCamPorts[nPort] = bInUse;
            }
        }

        #endregion

        private void groupAlarmDevice2_Enter(object sender, EventArgs e)
        {

        }
    }
}
