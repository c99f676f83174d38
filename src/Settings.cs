/*
 * Holds station-wide configuration in static fields that LoadSettings fills from the rows returned
 * by DAL.Settings.GetAll. Each row has a code column and separate int, string and bool value
 * columns. The code picks which field to set and which value column to read. Until LoadSettings
 * runs, every field holds its declared initializer or the type default (0, false or null). Rows
 * whose code matches no case change nothing.
 */
using System.Data;
using PriroZa.DAL;

namespace PriroZa
{
    static class Settings
    {
        internal static int SID; // Station id
        /// <summary>
        /// Each Delay, Timeout and Retry group is stored as a plain integer taken from the int
        /// value column. Nothing here scales or checks the values, so their units and valid ranges
        /// are set by the code that reads them.
        /// </summary>
        internal static int generalDelay;
        internal static int generalTimeout;
        internal static int generalRetry;

        internal static int saveDelay;
        internal static int saveTimeout;
        internal static int saveRetry;

        internal static int imgDelay;
        internal static int imgTimeout;
        internal static int imgRetry;
        internal static int imgVerifyDelay;
        internal static int imgVerifyTimeout;
        internal static int imgVerifyRetry;

        internal static int gapDelay;
        internal static int gapTimeout;
        internal static int gapRetry;

        internal static int imgReset;

        /// <summary>
        /// Both KG limits are parsed straight from the int value column with no scaling, unlike
        /// CalibrationGram. A stored 25 therefore becomes 25 here.
        /// </summary>
        internal static decimal xstMaxPackKG;
        internal static decimal xstMaxWasteKG;
        /// <summary>
        /// Held in kilograms, although the stored value is in grams. CalibrationGramString is its
        /// three-decimal text form and is set in the same case, so the two stay in step.
        /// </summary>
        internal static decimal CalibrationGram;
        internal static string CalibrationGramString;

        /// <summary>
        /// The int column is used as is, with no unit conversion.
        /// </summary>
        internal static int projectorMessageDuration;

        /// <summary>
        /// Stays 0 if no row carries the script-number code.
        /// </summary>
        internal static int databaseScriptNumber = 0;

        /// <summary>
        /// String settings are copied with ToString, so a DBNull value becomes an empty string
        /// rather than null. The field stays null only when no row with its code exists.
        /// </summary>
        internal static string ReportServer;

        internal static string PrinterName;
        /// <summary>
        /// Parsed with bool.Parse, which accepts "True" or "False" in any letter case and throws on
        /// anything else, including the empty text of a DBNull.
        /// </summary>
        internal static bool PrinterPPLB;

        internal static int scanneridle;

        internal static bool BonusPerPackInstruction;

        /// <summary>
        /// The four warning and severe thresholds default to 0 when the table has no row for them.
        /// </summary>
        internal static int wasteWarning = 0;

        internal static int wasteSevere = 0;

        internal static int packWarning = 0;

        internal static int packSevere = 0;

        /// <summary>
        /// The RFID flag and the barcode flags below default to false. They become true only when a
        /// matching row's bool column holds true.
        /// </summary>
        internal static bool rfidEnabled = false;

        internal static bool barcodeShowPackName = false;
        internal static bool barcodeShowWeightName = false;
        internal static bool barcodeShowBarcodeName = false;
        internal static bool barcodeShowStationNumber = false;

        /// <summary>
        /// Stays null until a marquee row is loaded.
        /// </summary>
        internal static string marqueeText;

        /// <summary>
        /// Walks every row of the settings table in order and assigns one field per recognised
        /// code. If a code appears twice, the later row wins. Calling it again reloads the values,
        /// and fields with no matching row keep whatever they held before. A parse failure throws
        /// out of the loop, so rows before the bad one are applied and the rows after it are not.
        /// </summary>
        internal static void LoadSettings()
        {
            // The using block disposes the DataTable once all rows have been read.
            using (DataTable dt = DAL.Settings.GetAll())
            {
                foreach (DataRow r in dt.Rows)
                {
                    // The switch compares the code text exactly, so a code that differs only in
                    // case or spacing falls to the default branch.
                    switch (r[Constants.STR_DB_settings_code].ToString())
                    {
                        case Constants.STR_SETTING_sid_value:
                            // Every integer setting follows this pattern: it converts the int
                            // column to text and then parses it. A DBNull value or a non-numeric
                            // value throws FormatException, and a value outside the int range
                            // throws OverflowException.
                            SID = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_GeneralDelay:
                            generalDelay = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_GeneralTimeout:
                            generalTimeout = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_GeneralRetry:
                            generalRetry = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_SaveDelay:
                            saveDelay = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_SaveTimeout:
                            saveTimeout = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_SaveRetry:
                            saveRetry = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_ImgVerifyDelay:
                            imgVerifyDelay = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_ImgVerifyTimeout:
                            imgVerifyTimeout = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_ImgVerifyRetry:
                            imgVerifyRetry = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_ImgDelay:
                            imgDelay = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_ImgTimeout:
                            imgTimeout = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_ImgRetry:
                            imgRetry = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_ImgReset:
                            imgReset = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_gapDelay:
                            gapDelay = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_gapTimeout:
                            gapTimeout = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_gapRetry:
                            gapRetry = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_ReportServer:
                            ReportServer = r[Constants.STR_DB_settings_value_string].ToString();
                            break;

                        case Constants.STR_SETTING_PrinterName:
                            PrinterName = r[Constants.STR_DB_settings_value_string].ToString();
                            break;

                        case Constants.STR_SETTING_PrinterPPLB:
                            PrinterPPLB = bool.Parse(r[Constants.STR_DB_settings_value_bool].ToString());
                            break;

                        case Constants.STR_SETTING_CalibrationGram:
                            // Dividing by 1000 converts grams to kilograms. For example, a stored
                            // 2500 gives CalibrationGram = 2.5 and CalibrationGramString =
                            // "2.500". string.Format uses the current culture, so the decimal
                            // separator may be a comma.
                            CalibrationGram = decimal.Parse(r[Constants.STR_DB_settings_value_int].ToString()) / 1000;
                            CalibrationGramString = string.Format("{0:0.000}", CalibrationGram);
                            break;

                        case Constants.STR_SETTING_ScannerIdle:
                            scanneridle = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_maxPackKG:
                            // A fractional value cannot come from the int column, so limits here
                            // are whole kilograms unless the column's text carries decimals.
                            xstMaxPackKG = decimal.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_maxWasteKG:
                            xstMaxWasteKG = decimal.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_projectorDefaultDuration:
                            projectorMessageDuration = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_databaseScriptNumber:
                            // This records which database script number the settings table
                            // reports. It is only stored here.
                            databaseScriptNumber = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_WasteWarning:
                            wasteWarning = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_WasteSevere:
                            wasteSevere = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_PackWarning:
                            packWarning = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_PackSevere:
                            packSevere = int.Parse(r[Constants.STR_DB_settings_value_int].ToString());
                            break;

                        case Constants.STR_SETTING_RFIDEnable:
                            // bool.Parse throws on text such as "1" or "yes", so this flag needs
                            // the column to convert to "True" or "False".
                            rfidEnabled = bool.Parse(r[Constants.STR_DB_settings_value_bool].ToString());
                            break;

                        case Constants.STR_SETTING_BarcodeShowPackName:
                            // The four barcode flags are set independently. Each one is read from
                            // its own row's bool column.
                            barcodeShowPackName = bool.Parse(r[Constants.STR_DB_settings_value_bool].ToString());
                            break;

                        case Constants.STR_SETTING_BarcodeShowWeightName:
                            barcodeShowWeightName = bool.Parse(r[Constants.STR_DB_settings_value_bool].ToString());
                            break;

                        case Constants.STR_SETTING_BarcodeShowBarcodeName:
                            barcodeShowBarcodeName = bool.Parse(r[Constants.STR_DB_settings_value_bool].ToString());
                            break;

                        case Constants.STR_SETTING_BarcodeShowStationNumber:
                            barcodeShowStationNumber = bool.Parse(r[Constants.STR_DB_settings_value_bool].ToString());
                            break;

                        case Constants.STR_SETTING_MarqueeText:
                            // The marquee text is taken from the string column, following the same
                            // ToString rule as the other string settings.
                            marqueeText = r[Constants.STR_DB_settings_value_string].ToString();
                            break;

                        // Unknown codes are skipped without error. A setting added to the table
                        // but not to this switch is silently ignored.
                        default:
                            break;
                    }
                }
            }
        }
    }
}
