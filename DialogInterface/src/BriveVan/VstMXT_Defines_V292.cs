/*
 * Column layout tables for two grid views, each kept as a class of integer constants. For every
 * column a class gives its position, a pixel width, a control code and an alignment code, all
 * matched to each other by column name.
 */
namespace BriveVan {
    /// <summary>
    /// Layout for a ten-column grid that starts with an event type column.
    /// </summary>
    public class aofc {
        /// <summary>
        /// Must stay one past the highest COL_ index (9 here). A new column needs a new index plus
        /// matching _WIDTH, _CONTROL and _ALIGNMENT entries.
        /// </summary>
        public const int COL_COUNT = 10;

        public const int COL_EVENT_TYPE = 0;
        public const int COL_OBJECT_TYPE = 1;
        public const int COL_RECORD = 2;
        public const int COL_ALARM_INPUT_CONDITION = 3;
        public const int COL_MIN_PRESENCE = 4;
        public const int COL_MAX_OCCURRENCE = 5;
        public const int COL_EMAIL = 6;
        public const int COL_FTP = 7;
        public const int COL_NOTIFY = 8;
        public const int COL_RELAY = 9;

        /// <summary>
        /// The ten widths add up to 750 (170+80+40+80+80+105+40+40+40+75).
        /// </summary>
        public const int COL_EVENT_TYPE_WIDTH = 170;
        public const int COL_OBJECT_WIDTH = 80;
        public const int COL_RECORD_WIDTH = 40;
        public const int COL_ALARM_INPUT_CONDITION_WIDTH = 80;
        public const int COL_MIN_PRESENCE_WIDTH = 80;
        public const int COL_MAX_OCCURRENCE_WIDTH = 105;
        public const int COL_EMAIL_WIDTH = 40;
        public const int COL_FTP_WIDTH = 40;
        public const int COL_NOTIFY_WIDTH = 40;
        public const int COL_RELAY_WIDTH = 75;

        /// <summary>
        /// These are listed in a different order from the column indices, so pair each value with
        /// its column by name, not by position.
        /// </summary>
        public const int COL_EVENT_TYPE_CONTROL = 1;
        public const int COL_OBJECT_CONTROL = 1;
        public const int COL_RELAY_CONTROL = 5;
        public const int COL_RECORD_CONTROL = 3;
        public const int COL_ALARM_INPUT_CONDITION_CONTROL = 2;
        public const int COL_EMAIL_CONTROL = 3;
        public const int COL_FTP_CONTROL = 3;
        public const int COL_NOTIFY_CONTROL = 3;
        public const int COL_MIN_PRESENCE_CONTROL = 2;
        public const int COL_MAX_OCCURRENCE_CONTROL = 2;

        public const int COL_EVENT_TYPE_ALIGNMENT = 0;
        public const int COL_OBJECT_ALIGNMENT = 0;
        public const int COL_RELAY_ALIGNMENT = 0;
        public const int COL_RECORD_ALIGNMENT = 1;
        public const int COL_ALARM_INPUT_CONDITION_ALIGNMENT = 0;
        public const int COL_EMAIL_ALIGNMENT = 1;
        public const int COL_FTP_ALIGNMENT = 1;
        public const int COL_NOTIFY_ALIGNMENT = 1;
        public const int COL_MIN_PRESENCE_ALIGNMENT = 0;
        public const int COL_MAX_OCCURRENCE_ALIGNMENT = 0;
    } // end of class aofc //

    /// <summary>
    /// Layout for a twelve-column grid that starts with zone type, pattern and zone columns. They
    /// push every shared column two places right: record is 2 in aofc but 4 here. So indices from
    /// one class must not be used to address the other grid.
    /// </summary>
    public class aovc {
        /// <summary>
        /// Equals one past the highest COL_ index (11).
        /// </summary>
        public const int COL_COUNT = 12;

        public const int COL_ZONE_TYPE = 0;
        public const int COL_PATTERN = 1;
        public const int COL_ZONE = 2;
        public const int COL_OBJECT_TYPE = 3;
        public const int COL_RECORD = 4;
        public const int COL_ALARM_INPUT_CONDITION = 5;
        public const int COL_MIN_PRESENCE = 6;
        public const int COL_MAX_OCCURRENCE = 7;
        public const int COL_EMAIL = 8;
        public const int COL_FTP = 9;
        public const int COL_NOTIFY = 10;
        public const int COL_RELAY = 11;

        /// <summary>
        /// The twelve widths add up to 717. Relay is 50 here against 75 in aofc, and there is no
        /// event type column.
        /// </summary>
        public const int COL_ZONE_TYPE_WIDTH = 61;
        public const int COL_PATTERN_WIDTH = 51;
        public const int COL_ZONE_WIDTH = 50;
        public const int COL_OBJECT_WIDTH = 80;
        public const int COL_RECORD_WIDTH = 40;
        public const int COL_ALARM_INPUT_CONDITION_WIDTH = 80;
        public const int COL_MIN_PRESENCE_WIDTH = 80;
        public const int COL_MAX_OCCURRENCE_WIDTH = 105;
        public const int COL_EMAIL_WIDTH = 40;
        public const int COL_FTP_WIDTH = 40;
        public const int COL_NOTIFY_WIDTH = 40;
        public const int COL_RELAY_WIDTH = 50;

        /// <summary>
        /// The object column uses code 2 here but 1 in aofc, so the shared column names do not
        /// share codes.
        /// </summary>
        public const int COL_ZONE_TYPE_CONTROL = 2;
        public const int COL_PATTERN_CONTROL = 2;
        public const int COL_ZONE_CONTROL = 2;
        public const int COL_OBJECT_CONTROL = 2;
        public const int COL_RELAY_CONTROL = 5;
        public const int COL_RECORD_CONTROL = 3;
        public const int COL_ALARM_INPUT_CONDITION_CONTROL = 2;
        public const int COL_EMAIL_CONTROL = 3;
        public const int COL_FTP_CONTROL = 3;
        public const int COL_NOTIFY_CONTROL = 3;
        public const int COL_MIN_PRESENCE_CONTROL = 2;
        public const int COL_MAX_OCCURRENCE_CONTROL = 2;

        public const int COL_ZONE_TYPE_ALIGNMENT = 0;
        public const int COL_PATTERN_ALIGNMENT = 0;
        public const int COL_ZONE_ALIGNMENT = 0;
        public const int COL_OBJECT_ALIGNMENT = 0;
        public const int COL_RELAY_ALIGNMENT = 0;
        public const int COL_RECORD_ALIGNMENT = 1;
        public const int COL_ALARM_INPUT_CONDITION_ALIGNMENT = 0;
        public const int COL_EMAIL_ALIGNMENT = 1;
        public const int COL_FTP_ALIGNMENT = 1;
        public const int COL_NOTIFY_ALIGNMENT = 1;
        public const int COL_MIN_PRESENCE_ALIGNMENT = 0;
        public const int COL_MAX_OCCURRENCE_ALIGNMENT = 0;
    } // end of class aovc //

}  // end of namespace BriveVan //
