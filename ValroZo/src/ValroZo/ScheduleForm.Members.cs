/*
 * Copies a camera's weekly profile grid and special days between the configuration at
 * m_pConfigTemp and scheduleDlg1, and copies them to other cameras. FillGUI loads the page,
 * m_oSchedule and m_pSpecialDayList from the configuration. RefreshFromGUI writes the page back
 * and refills m_oSchedule and m_pSpecialDayList from it. The duplicate handler then copies from
 * those two to every other camera.
 */
using System;

namespace ValroZo
{
    /// <summary>
    /// The ScheduleForm members its other file calls. The week is the camera's profile for each
    /// hour and weekday (m_oSchedule, [hour, day]); a special day is a 32-byte stCfgFileSpecialDay
    /// (year, month, day and profile as ints, 16 reserved) kept in m_pSpecialDayList.
    /// </summary>
    public partial class ScheduleForm
    {
        private unsafe void FillGUI()
        {
            // 364 bytes holds a profile record; the 32-byte special day records reuse the same
            // buffer.
            byte* pRecord = stackalloc byte[364];
            scheduleDlg1.ClearProfileList();
            int nProfileCount = Module1.CfgServerGetProfileCount(ref *m_pConfigTemp, m_nCamNo);
            for (int nIndex = 0; nIndex < nProfileCount; nIndex++)
            {
                if (Module1.CfgServerGetProfile(ref *m_pConfigTemp, m_nCamNo, nIndex, ref *(stCfgFileProfile*)pRecord))
                {
                    scheduleDlg1.AddProfile(new string((sbyte*)pRecord));
                }
            }
            // 24 hours by 7 days: m_oSchedule is indexed [hour, day] and holds the profile number
            // each cell shows.
            for (int nHour = 0; nHour < 24; nHour++)
            {
                for (int nDay = 0; nDay < 7; nDay++)
                {
                    int nProfile = 0;
                    Module1.ServerSystemGetSchedule2(m_pConfigTemp, m_nCamNo, nHour, nDay, &nProfile);
                    m_oSchedule[nHour, nDay] = nProfile;
                    scheduleDlg1.SetSchedule(nHour, nDay, nProfile);
                }
            }
            // m_pSpecialDayList is passed to bny before the list is refilled, and each special day
            // read is then passed to bnw with it, in the dialog's order.
            Module1.bny(m_pSpecialDayList);
            scheduleDlg1.ClearSpecialDayList();
            int nSpecialDayCount = Module1.ServerSystemGetSpecialDayCount(m_pConfigTemp, m_nCamNo);
            for (int nIndex = 0; nIndex < nSpecialDayCount; nIndex++)
            {
                if (Module1.ServerSystemGetSpecialDay(m_pConfigTemp, m_nCamNo, nIndex, (stCfgFileSpecialDay*)pRecord))
                {
                    Module1.bnw(m_pSpecialDayList, pRecord);
                    int* pValues = (int*)pRecord;
                    // The record's first four ints are year, month, day and profile.
                    scheduleDlg1.AddSpecialDay(pValues[0], pValues[1], pValues[2], pValues[3]);
                }
            }
        }

        private unsafe void RefreshFromGUI()
        {
            for (int nHour = 0; nHour < 24; nHour++)
            {
                for (int nDay = 0; nDay < 7; nDay++)
                {
                    m_oSchedule[nHour, nDay] = scheduleDlg1.GetSchedule(nHour, nDay);
                    Module1.ServerSystemSetSchedule2(m_pConfigTemp, m_nCamNo, nHour, nDay, m_oSchedule[nHour, nDay]);
                }
            }
            // RecordClear runs on all 32 bytes before the four ints are filled in, so the reserved
            // bytes carry nothing from an earlier row.
            byte* pRecord = stackalloc byte[32];
            Module1.bny(m_pSpecialDayList);
            // The camera's special days are removed and re-added from the dialog rows, so rows
            // deleted in the page are gone from the configuration too.
            Module1.ServerSystemClearSpecialDays(m_pConfigTemp, m_nCamNo);
            int nCount = scheduleDlg1.GetSpecialDayCount();
            for (int nIndex = 0; nIndex < nCount; nIndex++)
            {
                Module1.RecordClear(pRecord, 32);
                int* pValues = (int*)pRecord;
                scheduleDlg1.GetSpecialDay(nIndex, ref pValues[0], ref pValues[1], ref pValues[2], ref pValues[3]);
                Module1.bnw(m_pSpecialDayList, pRecord);
                Module1.ServerSystemAddSpecialDay(m_pConfigTemp, m_nCamNo, (stCfgFileSpecialDay*)pRecord);
            }
        }

        /// <summary>
        /// The current camera's week and special days are copied to every other camera.
        /// </summary>
        private unsafe void scheduleDlg1_ButtonDuplicate(object sender, EventArgs e)
        {
            // RefreshFromGUI runs first so m_oSchedule and m_pSpecialDayList hold the page's
            // current state, which is what gets copied.
            RefreshFromGUI();
            byte* pRecord = stackalloc byte[32];
            int nCount = Module1.GetCount(m_pSpecialDayList);
            for (int nCamNo = 0; nCamNo < m_nCamCount; nCamNo++)
            {
                // The current camera is skipped; it already holds these values.
                if (nCamNo == m_nCamNo)
                {
                    continue;
                }
                for (int nHour = 0; nHour < 24; nHour++)
                {
                    for (int nDay = 0; nDay < 7; nDay++)
                    {
                        Module1.ServerSystemSetSchedule2(m_pConfigTemp, nCamNo, nHour, nDay, m_oSchedule[nHour, nDay]);
                    }
                }
                // Each other camera's special days are replaced, not merged.
                Module1.ServerSystemClearSpecialDays(m_pConfigTemp, nCamNo);
                for (int nIndex = 0; nIndex < nCount; nIndex++)
                {
                    // A record for which bnz returns false is not added.
                    if (Module1.bnz(m_pSpecialDayList, nIndex, pRecord))
                    {
                        Module1.ServerSystemAddSpecialDay(m_pConfigTemp, nCamNo, (stCfgFileSpecialDay*)pRecord);
                    }
                }
            }
        }
    }
}
