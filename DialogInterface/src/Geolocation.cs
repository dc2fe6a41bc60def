/*
 * Lets the user give a location either by picking a city through cascading country, state and city
 * combo boxes, or by typing latitude and longitude by hand. LoadFiles reads comma-separated
 * country and city files into fixed-size arrays and builds a sorted, de-duplicated list of
 * "country,state" keys from the cities. Combos are filled only after the Load handler sets
 * m_bLoaded, so the public setters called before then just store a country or coordinates, which
 * Load applies. Each combo change refills the lists below it and the coordinates label.
 * ValidateCoordinates checks manual entry by splitting each value on a hemisphere letter into
 * degrees and minutes.
 */
using VstComboBoxV03 = GalraRo.DorrezoComboBoxV03;
namespace DialogInterface
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;
	using System.IO;
	using VstPublicDelegates;
	using GalraRo;
	public class Geolocation : UserControl
	{
#region Embedded events (part 1)

		public event EventHandler		SelectionChanged;

		protected virtual void OnSelectionChanged(EventArgs e) 
		{ 
			if (SelectionChanged != null)
			{ 
				SelectionChanged(this, e); 
			} 
		} 

#endregion


		/// <summary>
		/// One accepted row of the countries file: the code that cities refer to, and the name
		/// shown in the country combo.
		/// </summary>
		private struct stCountry
		{
			public String sCode;
			public String sName;
		}

		/// <summary>
		/// Capacity of m_oCountries; a row past it makes the array write throw, and LoadCountries'
		/// catch ends reading with the rows gathered so far.
		/// </summary>
		private const int MAX_COUNTRY_COUNT = 500;

		private stCountry[] m_oCountries = new stCountry[MAX_COUNTRY_COUNT];

		/// <summary>
		/// Number of valid entries at the front of m_oCountries; slots past it may hold rows from
		/// an earlier load and must not be read.
		/// </summary>
		private int m_nCountryCount = 0;

		/// <summary>
		/// One accepted row of the cities file; coordinates stay as text and are matched by exact
		/// string comparison in SelectCityByCoordinatesInternal.
		/// </summary>
		private struct stCity
		{
			public String sCountryCode;
			public String sState;
			public String sCity;
			public String sLatitude;
			public String sLongitude;
		} 

		/// <summary>
		/// Capacity of m_oCities; as with countries, rows beyond it end loading through the catch
		/// in LoadCities.
		/// </summary>
		private const int MAX_CITY_COUNT = 5000;

		private stCity[] m_oCities = new stCity[MAX_CITY_COUNT];

		private int m_nCityCount = 0;

		/// <summary>
		/// Unique "code,state" strings built by LoadStateList, which FillStates splits back on the
		/// comma.
		/// </summary>
		private List<String> m_oStateList = new List<string>();

		/// <summary>
		/// Set only by the Load handler; until then EnableControls does nothing and the public
		/// setters store values without touching the combos.
		/// </summary>
		private bool m_bLoaded = false;

		/// <summary>
		/// Country used by RefillAll and by state-driven city refills; replaced by SelectCountry, a
		/// city match or a country combo change.
		/// </summary>
		private string m_sCurrentCountryCode = "CA";

		/// <summary>
		/// Coordinates to select once loaded; the Load handler passes them to
		/// SelectCityByCoordinatesInternal.
		/// </summary>
		private string m_sSelectedCityLatitude = "";

		private string m_sSelectedCityLongitude = "";

		private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

		/// <summary>
		/// Message box title and text for invalid manual input; LoadOemSkin may replace both from
		/// the INI file.
		/// </summary>
		private string m_sOemMsgInvalidCoordinates1 = "Invalid Coordinates";

		private string m_sOemMsgInvalidCoordinates2 = @"The specified latitude and longitude coordinates are not valid.";

		/// <summary>
		/// Passed through to MsgBox.ShowModal when validation fails.
		/// </summary>
		private bool m_bEmbeddedMode = true;

		/// <summary>
		/// In wizard mode the city coordinates label is hidden and both panels move to the top of
		/// the control.
		/// </summary>
		private bool m_bWizardMode = false;

		/// <summary>
		/// The designer leaves both radio buttons checked, so the constructor forces city mode;
		/// EnableControls does nothing yet because the control is not loaded.
		/// </summary>
		public Geolocation()
		{
			InitializeComponent();
			this.radioCity.Checked = true;
			this.radioCoordinates.Checked = false;
		}

		/// <summary>
		/// Runs once the control loads. Placing the coordinates panel where the city panel sits
		/// lets the two overlap, with EnableControls showing just one. Stored coordinates are
		/// applied last so they override RefillAll's default selection; if no city matches, that
		/// default stays.
		/// </summary>
		private void Geolocation_Load(object sender, EventArgs e)
		{
			// Load
			m_bLoaded = true;

			// Change position
			this.panelCoordinates.Location = this.panelCity.Location;

			// Fill combos
			RefillAll();

			// Enable controls
			EnableControls();

			// By city
			SelectCityByCoordinatesInternal(m_sSelectedCityLatitude, m_sSelectedCityLongitude);
		}

		public bool EmbeddedMode
		{
			get
			{
				return m_bEmbeddedMode;
			}
			set
			{
				m_bEmbeddedMode = value;
			}
		}

		/// <summary>
		/// Shows either the city panel or the coordinates panel according to radioCoordinates, and
		/// places them at panelPos3's top outside wizard mode or at the top in wizard mode.
		/// </summary>
		private void EnableControls()
		{
			// Before load
			if (!m_bLoaded)
			{
				return;
			}

			// Coordinates to city
			lbCityCoordinates.Visible = !m_bWizardMode;

			if (m_bWizardMode)
			{
				// Position of radio buttons (panes)
				this.panelCity.Top		= 0;
				this.panelCoordinates.Top	= 0;
			}
			else
			{
				// Position of radio buttons (panes)
				this.panelCity.Top		= this.panelPos3.Top;
				this.panelCoordinates.Top	= this.panelPos3.Top;
			}

			// Check city/coordinates
			bool bCheckedCoordinates = this.radioCoordinates.Checked;

			// Show/hide radio buttons
			panelCity.Visible = !bCheckedCoordinates;
			panelCoordinates.Visible = bCheckedCoordinates;
		}

		/// <summary>
		/// Only when the INI file is found are control captions loaded by their Tag values and the
		/// two message strings read; missing keys fall back to the given English defaults.
		/// </summary>
		public void LoadOemSkin(String oPath)
		{
			if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "Geolocation.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);

				m_sOemMsgInvalidCoordinates1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_COORDINATES_1", "Invalid Coordinates");
				m_sOemMsgInvalidCoordinates2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_COORDINATES_2", "The specified latitude and longitude coordinates are invalid.");
			}
		}

		/// <summary>
		/// Order matters: the state list is built from the loaded cities, so LoadCities must run
		/// before LoadStateList. Before Load the arrays are filled but the combos are left for the
		/// Load handler.
		/// </summary>
		public void LoadFiles(String sFileCountries, String sFileCities)
		{
			// Load countries
			LoadCountries(sFileCountries);

			// Load cities
			LoadCities(sFileCities);

			// Load state list
			LoadStateList();

			if (m_bLoaded)
			{
				// Fill combos
				RefillAll();
			}
		}

		/// <summary>
		/// Each line is split on commas and kept only with exactly two fields, so a line such as
		/// "CA,Canada" is accepted while a name containing a comma is skipped. A file error is
		/// swallowed, leaving the rows read before it.
		/// </summary>
		private void LoadCountries(String sFileCountries)
		{
			m_nCountryCount = 0;

			try
			{
				using (StreamReader oStreamReader = new StreamReader(sFileCountries))
				{
					String sLine;
					while ((sLine = oStreamReader.ReadLine()) != null)
					{
						String[] sItems;
						sItems = sLine.Split(new char[1] { ',' });
						if (sItems.Length == 2)
						{
							m_oCountries[m_nCountryCount].sCode = sItems[0];
							m_oCountries[m_nCountryCount].sName = sItems[1];
							m_nCountryCount++;
						}
					}
				}
			}
			catch (Exception Exc)
			{
				Exc.Message.ToString();
			}
		}

		/// <summary>
		/// Only lines with exactly six comma-separated fields are kept; field 0 is not stored, and
		/// fields 1 to 5 give country code, city, state, latitude and longitude in that order.
		/// </summary>
		private void LoadCities(String sFileCities)
		{
			m_nCityCount = 0;

			try
			{
				using (StreamReader oStreamReader = new StreamReader(sFileCities))
				{
					String sLine;
					while ((sLine = oStreamReader.ReadLine()) != null)
					{
						String[] sItems;
						sItems = sLine.Split(new char[1] { ',' });
						if (sItems.Length == 6)
						{
							m_oCities[m_nCityCount].sCountryCode = sItems[1];
							m_oCities[m_nCityCount].sCity = sItems[2];
							m_oCities[m_nCityCount].sState = sItems[3];
							m_oCities[m_nCityCount].sLatitude = sItems[4];
							m_oCities[m_nCityCount].sLongitude = sItems[5];
							m_nCityCount++;
						}
					}
				}
			}
			catch (Exception Exc)
			{
				Exc.Message.ToString();
			}
		}

		/// <summary>
		/// Cities with an empty state add nothing; a city in state IL of US adds "US,IL", and many
		/// such cities collapse to one entry before sorting.
		/// </summary>
		private void LoadStateList()
		{
			m_oStateList.Clear();
			List<String> oStateListWithDuplicates = new List<string>();
			int nStateIndex;
			for (nStateIndex = 0; nStateIndex < m_nCityCount; nStateIndex++)
			{
				// Valid entry
				if (m_oCities[nStateIndex].sState != "")
				{
					// Add in list
					oStateListWithDuplicates.Add(m_oCities[nStateIndex].sCountryCode + "," + m_oCities[nStateIndex].sState);
				}
			}

			// Save only one item of each
			m_oStateList = RemoveDuplicates(oStateListWithDuplicates);

			// Sorting
			m_oStateList.Sort();
		}

		/// <summary>
		/// Keeps the first occurrence of each string in input order; the dictionary only acts as a
		/// set of strings already seen, and its values are never read.
		/// </summary>
		private static List<string> RemoveDuplicates(List<string> inputList)
		{
			Dictionary<string, int> dictOccurances = new Dictionary<string, int>();
			List<string> resultList = new List<string>();

			foreach (var i in inputList)
			{
				if (!dictOccurances.ContainsKey(i))
				{
					dictOccurances.Add(i, 0);
					resultList.Add(i);
				}
			}
			return resultList;
		}

		/// <summary>
		/// Fills top-down because each step reads the previous combo: states depend on the selected
		/// country, cities on the selected state, and the label on the selected city.
		/// </summary>
		private void RefillAll()
		{
			// Fill countries
			FillCountries();

			// Select default country
			SelectCountry(m_sCurrentCountryCode);

			// Fill list of states for the selected country, and list of cities with the preferred state
			FillStatesAndCities(m_sCurrentCountryCode, "", "");

			// Fill city coordinates
			FillCityCoordinates();

			// Apply selected city if no selection
			if (comboCity.SelectedIndex < 0 && comboCity.GetCount() > 0)
			{
				comboCity.SelectedIndex = 0;
			}
		}

		private void FillCountries()
		{
			comboCountry.Clear();
			int nCountryIndex;
			for (nCountryIndex = 0; nCountryIndex < m_nCountryCount; nCountryIndex++)
			{
				String sCountryCode = m_oCountries[nCountryIndex].sCode;
				comboCountry.AddString(m_oCountries[nCountryIndex].sName, sCountryCode);
			}

		}

		/// <summary>
		/// If the code is not found the index stays 0, so an unknown code selects the first country
		/// and m_sCurrentCountryCode takes that country's code; with no countries loaded the stored
		/// code is kept.
		/// </summary>
		private void SelectCountry(String sCountryCode)
		{
			int nCurrentCountrySelectedIndex = 0;
			int nCountryIndex;
			for (nCountryIndex = 0; nCountryIndex < m_nCountryCount; nCountryIndex++)
			{
				if (m_oCountries[nCountryIndex].sCode == sCountryCode)
				{
					nCurrentCountrySelectedIndex = nCountryIndex;
					break;
				}
			}

			if (nCurrentCountrySelectedIndex < m_nCountryCount)
			{
				m_sCurrentCountryCode = m_oCountries[nCurrentCountrySelectedIndex].sCode;
			}

			comboCountry.SelectedIndex = nCurrentCountrySelectedIndex;
		}

		/// <summary>
		/// Only CA, US and GB get a state list; any other country returns with the state combo
		/// cleared. The first state is selected unless one equals sSelectState, whose newly added
		/// position is then used.
		/// </summary>
		private void FillStates(String sCountryCode, String sSelectState)
		{
			comboState.Clear();

			// If not supported
			bool bSupontedCountry = ((sCountryCode == "CA") || (sCountryCode == "US") || (sCountryCode == "GB"));
			if (!bSupontedCountry)
			{
				return;
			}

			// Initial state list
			String[] aItems;
			int nListSelectedIndex = 0;

			// All pre-built dropdown strings
			int nStateListCount = m_oStateList.Count;
			int nStateListIndex;
			for (nStateListIndex = 0; nStateListIndex < nStateListCount; nStateListIndex++)
			{
				aItems = m_oStateList[nStateListIndex].Split(new char[1] { ',' });

				// Selected country code
				if (aItems[0] == sCountryCode)
				{
					// Refill
					comboState.AddString(aItems[1]);

					// To select default
					if (aItems[1] == sSelectState)
					{
						nListSelectedIndex = (comboState.GetCount() - 1);
					}
				}
			}

			// Select default
			comboState.SelectedIndex = nListSelectedIndex;
		}

		/// <summary>
		/// States must be filled first, because FillCities decides on filtering from the state
		/// combo's selection.
		/// </summary>
		private void FillStatesAndCities(String sCountryCode, String sSelectState, String sSelectCity)
		{
			// Refill states list
			FillStates(sCountryCode, sSelectState);
			
			// Refill cities list
			FillCities(sCountryCode, sSelectCity);

		}

		/// <summary>
		/// Each city item's key is its index in m_oCities as text, which GetCityCoordinates
		/// converts back. With a state selected, only that state's cities are listed and the city
		/// row moves to panelPos2's top below the state row; otherwise all cities of the country
		/// are listed with " (state)" appended and the row moves up to panelPos1's top. If several
		/// cities share sSelectCity's name, the last one listed is selected.
		/// </summary>
		private void FillCities(String sCountryCode, String sSelectCity)
		{
			// Valid state?
			bool bFilterOnState = false;

			// Selected state
			String sSelectØState = "";

			// Position
			int nIndex = comboState.SelectedIndex;

			// Filter if a state was selected
			if (nIndex >= 0)
			{
				sSelectØState = comboState.GetString(nIndex);
				bFilterOnState = true;
			}

			// City and states
			if (bFilterOnState)
			{
				panelCityOnly.Top = panelPos2.Top;
			}
			else
			{
				panelCityOnly.Top = panelPos1.Top;
			}

			// Fill cities
			comboCity.Clear();

			// Default list selected item
			int nListSelectedIndex = 0;

			// Iterate cities database
			int nCityIndex;
			for (nCityIndex = 0; nCityIndex < m_nCityCount; nCityIndex++)
			{
				// Same country
				if (m_oCities[nCityIndex].sCountryCode == sCountryCode)
				{
					// Index
					String sIndex = nCityIndex.ToString();

					// Valid state?
					if (bFilterOnState)
					{
						// Selected state
						if (m_oCities[nCityIndex].sState == sSelectØState)
						{
							// City without state
							comboCity.AddString(m_oCities[nCityIndex].sCity, sIndex);

							// Select default
							if (m_oCities[nCityIndex].sCity == sSelectCity)
							{
								nListSelectedIndex = (comboCity.GetCount() - 1);
							}
						}
					}
					else
					{
						// City with state
						if (m_oCities[nCityIndex].sState != "") 
						{
							comboCity.AddString(m_oCities[nCityIndex].sCity + "  (" + m_oCities[nCityIndex].sState + ")", sIndex);
						}
						else 
						{
							// City without state
							comboCity.AddString(m_oCities[nCityIndex].sCity, sIndex);
						}

						// Select default
						if (m_oCities[nCityIndex].sCity == sSelectCity)
						{
							nListSelectedIndex = (comboCity.GetCount() - 1);
						}
					}
				}
			}

			// Select default
			comboCity.SelectedIndex = nListSelectedIndex;
		}

		/// <summary>
		/// The label reuses the latitude and longitude caption texts, so skinned captions also
		/// appear in it.
		/// </summary>
		private void FillCityCoordinates()
		{
			// Clean label
			lbCityCoordinates.Text = "";

			// Coordinates labels
			String sLatitude = "";
			String sLongitude = "";

			// Get the coordinates
			GetCityCoordinates(ref sLatitude, ref sLongitude);

			// Update
			lbCityCoordinates.Text = lbLatitude.Text + " " + sLatitude + "   " + lbLongitude.Text + " " + sLongitude;
		}

		/// <summary>
		/// A new country resets state and city to the first entries of the refilled lists.
		/// </summary>
		private void comboCountry_SelectedIndexChanged(object sender, SimpleEventArgs e)
		{
			// Fill states for this country
			m_sCurrentCountryCode = comboCountry.GetKeyString(comboCountry.SelectedIndex);
			FillStatesAndCities(m_sCurrentCountryCode, "", "");

			// Fill city coordinates
			FillCityCoordinates();
		}

		/// <summary>
		/// Only the cities are refilled, for the current country and the newly selected state.
		/// </summary>
		private void comboState_SelectedIndexChanged(object sender, SimpleEventArgs e)
		{
			// Fill cities for this country
			FillCities(m_sCurrentCountryCode, "");

			// Fill city coordinates
			FillCityCoordinates();
		}

		private void comboCity_SelectedIndexChanged(object sender, SimpleEventArgs e)
		{
			// Fill city coordinates
			FillCityCoordinates();
		}

		private void radioCity_CheckedChanged(object sender, EventArgs e)
		{
			this.radioCoordinates.Checked = false;
			EnableControls();
		}

		private void radioCoordinates_CheckedChanged(object sender, EventArgs e)
		{
			this.radioCity.Checked = false;
			EnableControls();
		}

		/// <summary>
		/// Clearing the stored coordinates keeps a later Load from replacing this country with a
		/// city matched by coordinates.
		/// </summary>
		public void SelectDefaultCityByCountryCode(String sCountryCode)
		{
			// Set default parameters
			m_sCurrentCountryCode = sCountryCode;
			m_sSelectedCityLatitude = "";
			m_sSelectedCityLongitude = "";

			// Fill comboboxes
			if (m_bLoaded)
			{
				RefillAll();
			}
		}

		public void SelectCityByCoordinates(String sLatitude, String sLongitude)
		{
			// Set default parameters
			m_sSelectedCityLatitude = sLatitude;
			m_sSelectedCityLongitude = sLongitude;

			// Select
			if (m_bLoaded)
			{
				SelectCityByCoordinatesInternal(m_sSelectedCityLatitude, m_sSelectedCityLongitude);
			}
		}

		/// <summary>
		/// Finds the first city whose latitude and longitude strings both equal the arguments; with
		/// no match the combos stay as they are. A match selects its country, then its state and
		/// city by name.
		/// </summary>
		private void SelectCityByCoordinatesInternal(String sLatitude, String sLongitude)
		{
			// Find the city
			int nCitySelectedIndex = -1;
			int nCityIndex;
			for (nCityIndex = 0; nCityIndex < m_nCityCount; nCityIndex++)
			{
				if (m_oCities[nCityIndex].sLatitude == sLatitude &&
					m_oCities[nCityIndex].sLongitude == sLongitude)
				{
					nCitySelectedIndex = nCityIndex;
					break;
				}
			}
			if (nCitySelectedIndex < 0)
			{
				return;
			}

			// Select country and state
			m_sCurrentCountryCode = m_oCities[nCitySelectedIndex].sCountryCode;
			SelectCountry(m_sCurrentCountryCode);

			// Refill states list
			FillStatesAndCities(m_sCurrentCountryCode,m_oCities[nCitySelectedIndex].sState,m_oCities[nCitySelectedIndex].sCity);
			
			// Fill city coordinates
			FillCityCoordinates();
		}

		/// <summary>
		/// Both outputs are reset to empty first, so the caller gets empty strings when the
		/// selected city item has an empty key.
		/// </summary>
		public void GetCityCoordinates(ref String sLatitude, ref String sLongitude)
		{
			// Set empty
			sLatitude = "";
			sLongitude = "";

			// Get city database index
			String sKey = comboCity.GetKeyString(comboCity.SelectedIndex);

			// Check
			if (sKey == "")
			{
				return;
			}

			// Convert
			int nCityIndex = Convert.ToInt32(sKey);

			// Copy coordinates
			sLatitude =  m_oCities[nCityIndex].sLatitude;
			sLongitude = m_oCities[nCityIndex].sLongitude;
		}

		public void GetManualCoordinates(ref String sLatitude, ref String sLongitude)
		{
			sLatitude =  tbLatitude.Text;
			sLongitude = tbLongitude.Text;
		}

		public void SetManualCoordinates(String sLatitude, String sLongitude)
		{
			tbLatitude.Text = sLatitude;
			tbLongitude.Text = sLongitude;
		}

		public void SetCoordinatesMode(bool bManual)
		{
			this.radioCity.Checked = !bManual;
			this.radioCoordinates.Checked = bManual;
			EnableControls();
		}

		/// <summary>
		/// Reports city mode only when radioCity is checked; any other state counts as manual.
		/// </summary>
		public void GetCoordinatesMode(ref bool bManual)
		{
			// City mode
			if (this.radioCity.Checked == true)
			{
				bManual = false;
				return;

			}

			// Manual mode
			bManual = true;
		}

		/// <summary>
		/// Combines the check with an optional modal message built from the skinned strings.
		/// </summary>
		public bool ValidateCoordinates(bool bShowMsgBox)
		{
			// Internal
			bool bValid = ValidateCoordinatesInternal();

			// Error message
			if (bValid == false)
			{
				// Error
				if (bShowMsgBox == true)
				{
					MsgBox.ShowModal(m_sOemMsgInvalidCoordinates1, m_sOemMsgInvalidCoordinates2, 2, m_bEmbeddedMode);
				}
			}

			return bValid;
		}

		/// <summary>
		/// City mode always passes. Manual input must be degrees, a hemisphere letter and minutes:
		/// "069E12" splits on E into 69 and 12, which is valid, while "45N75" fails because minutes
		/// exceed 60. A number part that is empty or not numeric makes Convert.ToInt32 throw, which
		/// the catch turns into false.
		/// </summary>
		private bool ValidateCoordinatesInternal()
		{
			// Mode
			bool bManual = false;
			GetCoordinatesMode(ref bManual);
			if (bManual == false)
			{
				return true;
			}

			// Get the input text
			String sLatitude = "";
			String sLongitude = "";
			GetManualCoordinates(ref sLatitude, ref sLongitude);

			// Parse latitude
			String[] sSplitLat;
			sSplitLat = SplitCoord(sLatitude, 'N', 'n', 'S', 's');
			if (sSplitLat == null) return false;

			// Parse longitude
			String[] sSplitLon;
			sSplitLon = SplitCoord(sLongitude, 'E', 'e', 'W', 'w');
			if (sSplitLon == null) return false;

			// Convert
			try
			{
				// Latitude
				int nLatDegrees = Convert.ToInt32(sSplitLat[0]);
				int nLatMins =    Convert.ToInt32(sSplitLat[1]);
				if (nLatDegrees < 0 || nLatDegrees > 90) return false;
				if (nLatMins < 0    || nLatMins > 60)    return false;

				// Longitude
				int nLonDegrees = Convert.ToInt32(sSplitLon[0]);
				int nLonMins =    Convert.ToInt32(sSplitLon[1]);
				if (nLonDegrees < 0 || nLonDegrees > 180) return false;
				if (nLonMins < 0    || nLonMins > 60)    return false;

				// Valid
				return true;
			} 
			catch
			{
			}

			return false;
		}

		/// <summary>
		/// Tries each separator in turn and returns the first split with exactly two parts: "45N30"
		/// gives "45" and "30", while "45N30N" gives three parts on N, and if no other separator
		/// gives two parts the result is null.
		/// </summary>
		private String[] SplitCoord(String sStr, Char c1, Char c2, Char c3, Char c4)
		{
			String[] sSplit;
			sSplit = sStr.Split(new Char[1] { c1 });
			if (sSplit.Length == 2) return sSplit;
			sSplit = sStr.Split(new Char[1] { c2 });
			if (sSplit.Length == 2) return sSplit;
			sSplit = sStr.Split(new Char[1] { c3 });
			if (sSplit.Length == 2) return sSplit;
			sSplit = sStr.Split(new Char[1] { c4 });
			if (sSplit.Length == 2) return sSplit;
			return null;
		}

		/// <summary>
		/// The setter relays out the panels immediately, though EnableControls has no effect before
		/// Load.
		/// </summary>
		public bool WizardMode
		{
			get
			{
				return m_bWizardMode;
			}
			set
			{
				m_bWizardMode = value;
				EnableControls();
			}
		}

#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;

		private VstLabelV02 lbCountry;
		private VstLabelV02 lbCity;
		private VstLabelV02 lbState;
		private VstComboBoxV03 comboCountry;
		private VstComboBoxV03 comboCity;
		private VstComboBoxV03 comboState;
		private VstTextBoxV01 tbLatitude;
		private VstLabelV02 lbLatitude;
		private VstTextBoxV01 tbLongitude;
		private VstLabelV02 lbLongitude;
		private VstRadioButtonV01 radioCoordinates;
		private VstRadioButtonV01 radioCity;
		private Panel panelCoordinates;
		private Panel panelCity;
		private VstLabelV02 lbCityCoordinates;
		private Panel panelPos2;
		private Panel panelCityOnly;
		private Panel panelPos1;
		private Panel panelPos3;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; note it checks both radio buttons and gives tbLongitude an initial
		/// text, which the constructor and the setters then adjust.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.comboState = new GalraRo.DorrezoComboBoxV03();
			this.comboCity = new GalraRo.DorrezoComboBoxV03();
			this.comboCountry = new GalraRo.DorrezoComboBoxV03();
			this.lbCountry = new GalraRo.VstLabelV02(this.components);
			this.lbCity = new GalraRo.VstLabelV02(this.components);
			this.lbState = new GalraRo.VstLabelV02(this.components);
			this.tbLatitude = new GalraRo.VstTextBoxV01();
			this.lbLatitude = new GalraRo.VstLabelV02(this.components);
			this.tbLongitude = new GalraRo.VstTextBoxV01();
			this.lbLongitude = new GalraRo.VstLabelV02(this.components);
			this.radioCoordinates = new GalraRo.VstRadioButtonV01();
			this.radioCity = new GalraRo.VstRadioButtonV01();
			this.panelCoordinates = new System.Windows.Forms.Panel();
			this.panelCity = new System.Windows.Forms.Panel();
			this.panelPos2 = new System.Windows.Forms.Panel();
			this.panelCityOnly = new System.Windows.Forms.Panel();
			this.lbCityCoordinates = new GalraRo.VstLabelV02(this.components);
			this.panelPos1 = new System.Windows.Forms.Panel();
			this.panelPos3 = new System.Windows.Forms.Panel();
			this.panelCoordinates.SuspendLayout();
			this.panelCity.SuspendLayout();
			this.panelCityOnly.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboState
			// 
			this.comboState.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboState.CheckBoxMode = false;
			this.comboState.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboState.ForeColor = System.Drawing.Color.White;
			this.comboState.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboState.Highlighted = false;
			this.comboState.ImageList = null;
			this.comboState.Location = new System.Drawing.Point(112, 30);
			this.comboState.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboState.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboState.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboState.Name = "comboState";
			this.comboState.NoneString = "None";
			this.comboState.SelectedIndex = -1;
			this.comboState.Size = new System.Drawing.Size(245, 24);
			this.comboState.TabIndex = 26;
			this.comboState.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboState.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboState_SelectedIndexChanged);
			// 
			// comboCity
			// 
			this.comboCity.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboCity.CheckBoxMode = false;
			this.comboCity.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboCity.ForeColor = System.Drawing.Color.White;
			this.comboCity.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboCity.Highlighted = false;
			this.comboCity.ImageList = null;
			this.comboCity.Location = new System.Drawing.Point(112, 0);
			this.comboCity.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboCity.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboCity.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboCity.Name = "comboCity";
			this.comboCity.NoneString = "None";
			this.comboCity.SelectedIndex = -1;
			this.comboCity.Size = new System.Drawing.Size(245, 24);
			this.comboCity.TabIndex = 25;
			this.comboCity.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboCity.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboCity_SelectedIndexChanged);
			// 
			// comboCountry
			// 
			this.comboCountry.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.comboCountry.CheckBoxMode = false;
			this.comboCountry.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboCountry.ForeColor = System.Drawing.Color.White;
			this.comboCountry.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.comboCountry.Highlighted = false;
			this.comboCountry.ImageList = null;
			this.comboCountry.Location = new System.Drawing.Point(112, 0);
			this.comboCountry.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboCountry.MaximumSize = new System.Drawing.Size(9999, 24);
			this.comboCountry.MinimumSize = new System.Drawing.Size(40, 24);
			this.comboCountry.Name = "comboCountry";
			this.comboCountry.NoneString = "None";
			this.comboCountry.SelectedIndex = -1;
			this.comboCountry.Size = new System.Drawing.Size(245, 24);
			this.comboCountry.TabIndex = 24;
			this.comboCountry.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
			this.comboCountry.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboCountry_SelectedIndexChanged);
			// 
			// lbCountry
			// 
			this.lbCountry.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbCountry.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbCountry.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbCountry.ForeColor = System.Drawing.Color.White;
			this.lbCountry.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbCountry.Highlighted = false;
			this.lbCountry.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbCountry.HotTracked = false;
			this.lbCountry.Location = new System.Drawing.Point(0, 3);
			this.lbCountry.Margin = new System.Windows.Forms.Padding(4);
			this.lbCountry.Name = "lbCountry";
			this.lbCountry.Size = new System.Drawing.Size(110, 22);
			this.lbCountry.TabIndex = 21;
			this.lbCountry.Tag = "LB_COUNTRY";
			this.lbCountry.Text = "Country:";
			// 
			// lbCity
			// 
			this.lbCity.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbCity.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbCity.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbCity.ForeColor = System.Drawing.Color.White;
			this.lbCity.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbCity.Highlighted = false;
			this.lbCity.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbCity.HotTracked = false;
			this.lbCity.Location = new System.Drawing.Point(0, 3);
			this.lbCity.Margin = new System.Windows.Forms.Padding(4);
			this.lbCity.Name = "lbCity";
			this.lbCity.Size = new System.Drawing.Size(110, 22);
			this.lbCity.TabIndex = 23;
			this.lbCity.Tag = "LB_CITY";
			this.lbCity.Text = "City:";
			// 
			// lbState
			// 
			this.lbState.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbState.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbState.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbState.ForeColor = System.Drawing.Color.White;
			this.lbState.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbState.Highlighted = false;
			this.lbState.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbState.HotTracked = false;
			this.lbState.Location = new System.Drawing.Point(0, 33);
			this.lbState.Margin = new System.Windows.Forms.Padding(4);
			this.lbState.Name = "lbState";
			this.lbState.Size = new System.Drawing.Size(110, 22);
			this.lbState.TabIndex = 22;
			this.lbState.Tag = "LB_STATE";
			this.lbState.Text = "State/Province:";
			// 
			// tbLatitude
			// 
			this.tbLatitude.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.tbLatitude.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.tbLatitude.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbLatitude.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.tbLatitude.Location = new System.Drawing.Point(112, 0);
			this.tbLatitude.Margin = new System.Windows.Forms.Padding(6);
			this.tbLatitude.MaximumSize = new System.Drawing.Size(1000, 23);
			this.tbLatitude.MaxLength = 254;
			this.tbLatitude.MinimumSize = new System.Drawing.Size(10, 23);
			this.tbLatitude.Name = "tbLatitude";
			this.tbLatitude.Padding = new System.Windows.Forms.Padding(6);
			this.tbLatitude.PasswordChar = '\0';
			this.tbLatitude.ReadOnly = false;
			this.tbLatitude.Size = new System.Drawing.Size(110, 23);
			this.tbLatitude.TabIndex = 27;
			this.tbLatitude.Text = "";
			this.tbLatitude.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
			// 
			// lbLatitude
			// 
			this.lbLatitude.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbLatitude.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbLatitude.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbLatitude.ForeColor = System.Drawing.Color.White;
			this.lbLatitude.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbLatitude.Highlighted = false;
			this.lbLatitude.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbLatitude.HotTracked = false;
			this.lbLatitude.Location = new System.Drawing.Point(0, 3);
			this.lbLatitude.Margin = new System.Windows.Forms.Padding(4);
			this.lbLatitude.Name = "lbLatitude";
			this.lbLatitude.Size = new System.Drawing.Size(110, 22);
			this.lbLatitude.TabIndex = 28;
			this.lbLatitude.Tag = "LB_LATITUDE";
			this.lbLatitude.Text = "Latitude:";
			// 
			// tbLongitude
			// 
			this.tbLongitude.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.tbLongitude.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.tbLongitude.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbLongitude.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.tbLongitude.Location = new System.Drawing.Point(112, 30);
			this.tbLongitude.Margin = new System.Windows.Forms.Padding(6);
			this.tbLongitude.MaximumSize = new System.Drawing.Size(1000, 23);
			this.tbLongitude.MaxLength = 254;
			this.tbLongitude.MinimumSize = new System.Drawing.Size(10, 23);
			this.tbLongitude.Name = "tbLongitude";
			this.tbLongitude.Padding = new System.Windows.Forms.Padding(6);
			this.tbLongitude.PasswordChar = '\0';
			this.tbLongitude.ReadOnly = false;
			this.tbLongitude.Size = new System.Drawing.Size(110, 23);
			this.tbLongitude.TabIndex = 29;
			this.tbLongitude.Text = "069E12";
			this.tbLongitude.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
			// 
			// lbLongitude
			// 
			this.lbLongitude.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbLongitude.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbLongitude.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbLongitude.ForeColor = System.Drawing.Color.White;
			this.lbLongitude.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbLongitude.Highlighted = false;
			this.lbLongitude.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbLongitude.HotTracked = false;
			this.lbLongitude.Location = new System.Drawing.Point(0, 33);
			this.lbLongitude.Margin = new System.Windows.Forms.Padding(4);
			this.lbLongitude.Name = "lbLongitude";
			this.lbLongitude.Size = new System.Drawing.Size(110, 22);
			this.lbLongitude.TabIndex = 30;
			this.lbLongitude.Tag = "LB_LONGITUDE";
			this.lbLongitude.Text = "Longitude:";
			// 
			// radioCoordinates
			// 
			this.radioCoordinates.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.radioCoordinates.Checked = true;
			this.radioCoordinates.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioCoordinates.Location = new System.Drawing.Point(149, 0);
			this.radioCoordinates.MaximumSize = new System.Drawing.Size(9999, 22);
			this.radioCoordinates.MinimumSize = new System.Drawing.Size(14, 22);
			this.radioCoordinates.Name = "radioCoordinates";
			this.radioCoordinates.Size = new System.Drawing.Size(117, 22);
			this.radioCoordinates.TabIndex = 32;
			this.radioCoordinates.Tag = "BTN_BY_COORDINATES";
			this.radioCoordinates.Text = "By Coordinates";
			this.radioCoordinates.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.radioCoordinates_CheckedChanged);
			// 
			// radioCity
			// 
			this.radioCity.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.radioCity.Checked = true;
			this.radioCity.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioCity.Location = new System.Drawing.Point(0, 0);
			this.radioCity.MaximumSize = new System.Drawing.Size(9999, 22);
			this.radioCity.MinimumSize = new System.Drawing.Size(14, 22);
			this.radioCity.Name = "radioCity";
			this.radioCity.Size = new System.Drawing.Size(117, 22);
			this.radioCity.TabIndex = 31;
			this.radioCity.Tag = "BTN_BY_CLOSEST_CITY";
			this.radioCity.Text = "By Closest City";
			this.radioCity.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.radioCity_CheckedChanged);
			// 
			// panelCoordinates
			// 
			this.panelCoordinates.Controls.Add(this.lbLatitude);
			this.panelCoordinates.Controls.Add(this.tbLatitude);
			this.panelCoordinates.Controls.Add(this.lbLongitude);
			this.panelCoordinates.Controls.Add(this.tbLongitude);
			this.panelCoordinates.Location = new System.Drawing.Point(383, 30);
			this.panelCoordinates.Name = "panelCoordinates";
			this.panelCoordinates.Size = new System.Drawing.Size(333, 100);
			this.panelCoordinates.TabIndex = 33;
			// 
			// panelCity
			// 
			this.panelCity.Controls.Add(this.panelPos2);
			this.panelCity.Controls.Add(this.panelCityOnly);
			this.panelCity.Controls.Add(this.panelPos1);
			this.panelCity.Controls.Add(this.lbCountry);
			this.panelCity.Controls.Add(this.lbState);
			this.panelCity.Controls.Add(this.comboCountry);
			this.panelCity.Controls.Add(this.comboState);
			this.panelCity.Location = new System.Drawing.Point(0, 30);
			this.panelCity.Name = "panelCity";
			this.panelCity.Size = new System.Drawing.Size(377, 171);
			this.panelCity.TabIndex = 34;
			// 
			// panelPos2
			// 
			this.panelPos2.Location = new System.Drawing.Point(364, 60);
			this.panelPos2.Name = "panelPos2";
			this.panelPos2.Size = new System.Drawing.Size(10, 25);
			this.panelPos2.TabIndex = 32;
			// 
			// panelCityOnly
			// 
			this.panelCityOnly.Controls.Add(this.lbCity);
			this.panelCityOnly.Controls.Add(this.comboCity);
			this.panelCityOnly.Controls.Add(this.lbCityCoordinates);
			this.panelCityOnly.Location = new System.Drawing.Point(0, 60);
			this.panelCityOnly.Name = "panelCityOnly";
			this.panelCityOnly.Size = new System.Drawing.Size(362, 65);
			this.panelCityOnly.TabIndex = 31;
			// 
			// lbCityCoordinates
			// 
			this.lbCityCoordinates.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbCityCoordinates.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbCityCoordinates.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbCityCoordinates.ForeColor = System.Drawing.Color.White;
			this.lbCityCoordinates.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbCityCoordinates.Highlighted = false;
			this.lbCityCoordinates.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbCityCoordinates.HotTracked = false;
			this.lbCityCoordinates.Location = new System.Drawing.Point(109, 30);
			this.lbCityCoordinates.Margin = new System.Windows.Forms.Padding(4);
			this.lbCityCoordinates.Name = "lbCityCoordinates";
			this.lbCityCoordinates.Size = new System.Drawing.Size(248, 22);
			this.lbCityCoordinates.TabIndex = 29;
			this.lbCityCoordinates.Tag = "";
			this.lbCityCoordinates.Text = "Latitude: XXXX, Longitude: XXXX";
			// 
			// panelPos1
			// 
			this.panelPos1.Location = new System.Drawing.Point(364, 30);
			this.panelPos1.Name = "panelPos1";
			this.panelPos1.Size = new System.Drawing.Size(10, 25);
			this.panelPos1.TabIndex = 30;
			// 
			// panelPos3
			// 
			this.panelPos3.Location = new System.Drawing.Point(722, 30);
			this.panelPos3.Name = "panelPos3";
			this.panelPos3.Size = new System.Drawing.Size(10, 25);
			this.panelPos3.TabIndex = 35;
			// 
			// Geolocation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panelPos3);
			this.Controls.Add(this.panelCity);
			this.Controls.Add(this.panelCoordinates);
			this.Controls.Add(this.radioCoordinates);
			this.Controls.Add(this.radioCity);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.Name = "Geolocation";
			this.Size = new System.Drawing.Size(767, 323);
			this.Load += new System.EventHandler(this.Geolocation_Load);
			this.panelCoordinates.ResumeLayout(false);
			this.panelCity.ResumeLayout(false);
			this.panelCityOnly.ResumeLayout(false);
			this.ResumeLayout(false);
		}

#endregion
	}
}
