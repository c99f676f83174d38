using System.Data;
using PriroZa.DAL;

namespace PriroZa
{
    /// <summary>
    /// Global station settings, loaded once by LoadSettings. The fields have no locking, so
    /// concurrent reloads and reads are unsynchronised.
    /// </summary>
    static class Settings
    {
        internal static int SID; // Station id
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

        internal static decimal xstMaxPackKG;
        internal static decimal xstMaxWasteKG;
        internal static decimal CalibrationGram;
        internal static string CalibrationGramString;

        internal static int projectorMessageDuration;

        /// <summary>
        /// Stays 0 when the table has no DATABASESCRIPTNUMBER row.
        /// </summary>
        internal static int databaseScriptNumber = 0;

        internal static string ReportServer;

        internal static string PrinterName;
        internal static bool PrinterPPLB;

        internal static int scanneridle;

        internal static bool BonusPerPackInstruction;

        /// <summary>
        /// The four threshold fields default to 0 until loaded. They are read from whole-number
        /// percent settings.
        /// </summary>
        internal static int wasteWarning = 0;

        internal static int wasteSevere = 0;

        internal static int packWarning = 0;

        internal static int packSevere = 0;

        internal static bool rfidEnabled = false;

        internal static bool barcodeShowPackName = false;
        internal static bool barcodeShowWeightName = false;
        internal static bool barcodeShowBarcodeName = false;
        internal static bool barcodeShowStationNumber = false;

        internal static string marqueeText;

        /// <summary>
        /// Fills the static fields from every row of the settings table. Each row gives a code and
        /// a typed value column that depends on the setting. A setting with no row keeps its
        /// previous value, which is zero, false or null on first load. Calling this again
        /// overwrites only the settings present in the table.
        /// </summary>
        internal static void LoadSettings()
        {
            using (DataTable dt = DAL.Settings.GetAll())
            {
                foreach (DataRow r in dt.Rows)
                {
                    // Codes are matched exactly and are case-sensitive. An unknown code falls
                    // through to default and is ignored. If a code appears more than once, the
                    // last row wins.
                    switch (r["code"].ToString())
                    {
                        case "sid_value":
                            // int.Parse throws on a DBNull or empty cell, because
                            // DBNull.ToString() gives an empty string. The exception escapes
                            // LoadSettings, and the fields set by earlier rows keep their new
                            // values.
                            SID = int.Parse(r["value_int"].ToString());
                            break;

                        case "GeneralD":
                            generalDelay = int.Parse(r["value_int"].ToString());
                            break;

                        case "GeneralT":
                            generalTimeout = int.Parse(r["value_int"].ToString());
                            break;

                        case "GeneralR":
                            generalRetry = int.Parse(r["value_int"].ToString());
                            break;

                        case "SaveD":
                            saveDelay = int.Parse(r["value_int"].ToString());
                            break;

                        case "SaveT":
                            saveTimeout = int.Parse(r["value_int"].ToString());
                            break;

                        case "SaveR":
                            saveRetry = int.Parse(r["value_int"].ToString());
                            break;

                        case "ImgVerifyD":
                            imgVerifyDelay = int.Parse(r["value_int"].ToString());
                            break;

                        case "ImgVerifyT":
                            imgVerifyTimeout = int.Parse(r["value_int"].ToString());
                            break;

                        case "ImgVerifyR":
                            imgVerifyRetry = int.Parse(r["value_int"].ToString());
                            break;

                        case "ImgD":
                            imgDelay = int.Parse(r["value_int"].ToString());
                            break;

                        case "ImgT":
                            imgTimeout = int.Parse(r["value_int"].ToString());
                            break;

                        case "ImgR":
                            imgRetry = int.Parse(r["value_int"].ToString());
                            break;

                        case "ImgRe":
                            imgReset = int.Parse(r["value_int"].ToString());
                            break;

                        case "GetParametersD":
                            // The GetParameters settings are stored in the gap fields.
                            gapDelay = int.Parse(r["value_int"].ToString());
                            break;

                        case "GetParametersT":
                            gapTimeout = int.Parse(r["value_int"].ToString());
                            break;

                        case "GetParametersR":
                            gapRetry = int.Parse(r["value_int"].ToString());
                            break;

                        case "ReportServer":
                            // A DBNull cell becomes an empty string here, not null. A missing row
                            // leaves the field null.
                            ReportServer = r["value_string"].ToString();
                            break;

                        case "BarcodePrinter":
                            PrinterName = r["value_string"].ToString();
                            break;

                        case "BarcodePrinterPPLB":
                            // bool.Parse accepts only "True" or "False" in any case. A DBNull
                            // cell, 0 or 1 throws here instead of giving false.
                            PrinterPPLB = bool.Parse(r["value_bool"].ToString());
                            break;

                        case "CalibrationGram":
                            // value_int is read as a count of grams and divided by 1000 to give
                            // kilograms, so a stored 500 becomes 0.5 and 1250 becomes 1.25.
                            CalibrationGram = decimal.Parse(r["value_int"].ToString()) / 1000;
                            // The string always has three decimal places, so 0.5 becomes "0.500".
                            // It is built with the current culture, so the separator can be a
                            // comma on some machines.
                            CalibrationGramString = string.Format("{0:0.000}", CalibrationGram);
                            break;

                        case "ScannerIdle":
                            scanneridle = int.Parse(r["value_int"].ToString());
                            break;

                        case "XSTMAXPACKKG":
                            // Unlike the calibration, this value is taken as whole kilograms with
                            // no scaling, so a stored 25 means 25 kg.
                            xstMaxPackKG = decimal.Parse(r["value_int"].ToString());
                            break;

                        case "XSTMAXWASTEKG":
                            xstMaxWasteKG = decimal.Parse(r["value_int"].ToString());
                            break;

                        case "PROJECTORMESSAGEDEFAULTDURATIONSECONDS":
                            projectorMessageDuration = int.Parse(r["value_int"].ToString());
                            break;

                        case "DATABASESCRIPTNUMBER":
                            databaseScriptNumber = int.Parse(r["value_int"].ToString());
                            break;

                        // The stored code says Green but fills the warning field, and the Yellow
                        // code below fills the severe field. The field names are the ones other
                        // code reads.
                        case "WasteThresholdGreenPercent":
                            wasteWarning = int.Parse(r["value_int"].ToString());
                            break;

                        case "WasteThresholdYellowPercent":
                            wasteSevere = int.Parse(r["value_int"].ToString());
                            break;

                        case "PackoutThresholdGreenPercent":
                            packWarning = int.Parse(r["value_int"].ToString());
                            break;

                        case "PackoutThresholdYellowPercent":
                            packSevere = int.Parse(r["value_int"].ToString());
                            break;

                        case "rfidenabled":
                            rfidEnabled = bool.Parse(r["value_bool"].ToString());
                            break;

                        case "ShowBarcodePackName":
                            barcodeShowPackName = bool.Parse(r["value_bool"].ToString());
                            break;

                        case "ShowBarcodeWeightName":
                            barcodeShowWeightName = bool.Parse(r["value_bool"].ToString());
                            break;

                        case "ShowBarcodeBarcodeName":
                            barcodeShowBarcodeName = bool.Parse(r["value_bool"].ToString());
                            break;

                        case "ShowBarcodeStationNumber":
                            barcodeShowStationNumber = bool.Parse(r["value_bool"].ToString());
                            break;

                        case "MarqueeText":
                            marqueeText = r["value_string"].ToString();
                            break;

                        default:
                            break;
                    }
                }
            }
        }
    }
}
