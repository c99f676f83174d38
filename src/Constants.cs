/*
 * Holds fixed values shared across the assembly: status and port texts, user error messages,
 * column names, and the short codes that name individual settings. It has no state or behaviour.
 * Every member is an internal const, so the compiler copies each literal into the code that uses
 * it, and only code in this assembly can refer to them.
 */
namespace PriroZa
{
    static class Constants
    {
        /// <summary>
        /// The only integer constant here; all the others are strings.
        /// </summary>
        internal const int INT_Setting_sid = 60;

        //Server Status Strings
        internal const string STR_Server_Load = "Loading";
        internal const string STR_Server_Offline = "Offline";
        internal const string STR_Server_Starting = "Starting";
        internal const string STR_Server_Online = "Online";
        internal const string STR_Server_Idle = "Idle";
        internal const string STR_Server_Silent = "Silent";
        internal const string STR_Server_Log = "Logging";
        internal const string STR_Server_COM = "COM";
        /// <summary>
        /// The trailing digit sets it apart from the bare "COM" prefix above it, so the two are
        /// distinct values.
        /// </summary>
        internal const string STR_Server_COM0 = "COM0";
        /// <summary>
        /// The leading space lets this be appended straight after a port name, e.g. "COM3" + this
        /// yields "COM3 Off".
        /// </summary>
        internal const string STR_Server_COM_OFF = " Off";
        internal const string STR_Server_Open = "Open";
        internal const string STR_Server_Closed = "Closed";
        internal const string STR_Server_NoPortSelected = "No Port Selected";
        internal const string STR_Server_PortNotInitialized = "Port not initialized!";
        internal const string STR_Server_PortOpening = "Port opening, please wait...";

        //Grader Settings
        internal const string STR_Grader_255 = "255";

        //Telnet Settings
        internal const string STR_TV_IPAddressIsIncorrect = "TV IP Address is Incorrect !";
        internal const string STR_TV_Hash = "#";

        //Error messages
        internal const string STR_MessageBox_Header_Error = "Error";
        /// <summary>
        /// The same text is used both as message body and as a check rule: no two servers may share
        /// a port value.
        /// </summary>
        internal const string STR_EachServerMustBeAssignedAUniqueCOMPortValue = "Each Server must be assigned a unique COM Port value!";
        internal const string STR_AtLeastOneServer = "Please assign at least one Server to an available COM Port!";

        //************************************************************
        //Config String Constants (v3.0)

        internal const string STR_DB_servers_comport = "comport";
        /// <summary>
        /// The stored text is spelled "imgChksumType" with a lowercase s, unlike the member name;
        /// string equality with == is case-sensitive, so match against the literal.
        /// </summary>
        internal const string STR_DB_servers_imgChkSumType = "imgChksumType";

        //SETTINGS
        internal const string STR_DB_settings_code = "code";
        /// <summary>
        /// These three names differ only in their suffix, which names the kind of value each holds.
        /// </summary>
        internal const string STR_DB_settings_value_bool = "value_bool";
        internal const string STR_DB_settings_value_int = "value_int";
        internal const string STR_DB_settings_value_string = "value_string";

        //SETTINGS RELATIONS
        internal const string STR_SETTING_sid_value = "sid_value";




        /// <summary>
        /// Each group in this run uses one stem with a D, T or R ending, lined up with the Delay,
        /// Timeout and Retry member names.
        /// </summary>
        internal const string STR_SETTING_GeneralDelay = "GeneralD";
        internal const string STR_SETTING_GeneralTimeout = "GeneralT";
        internal const string STR_SETTING_GeneralRetry = "GeneralR";

        internal const string STR_SETTING_SaveDelay = "SaveD";
        internal const string STR_SETTING_SaveTimeout = "SaveT";
        internal const string STR_SETTING_SaveRetry = "SaveR";
        //Image Calibration
        internal const string STR_SETTING_ImgDelay = "ImgD";
        internal const string STR_SETTING_ImgTimeout = "ImgT";
        internal const string STR_SETTING_ImgRetry = "ImgR";
        //Image Calibration Verification
        internal const string STR_SETTING_ImgVerifyDelay = "ImgVerifyD";
        internal const string STR_SETTING_ImgVerifyTimeout = "ImgVerifyT";
        internal const string STR_SETTING_ImgVerifyRetry = "ImgVerifyR";
        //read_server_params
        internal const string STR_SETTING_gapDelay = "GetParametersD";
        /// <summary>
        /// The member stem is "gap" but the stored text stem is "GetParameters"; code sees only the
        /// text.
        /// </summary>
        internal const string STR_SETTING_gapTimeout = "GetParametersT";
        internal const string STR_SETTING_gapRetry = "GetParametersR";
        /// <summary>
        /// Sits beside the GetParameters group but is not part of its D/T/R set.
        /// </summary>
        internal const string STR_SETTING_ImgReset = "ImgRe";
        internal const string STR_SETTING_CalibrationGram = "CalibrationGram";

        internal const string STR_SETTING_ScannerIdle = "ScannerIdle";
        internal const string STR_SETTING_PrinterName = "BarcodePrinter";

        // v2.1.0.6 for the printer setting
        internal const string STR_SETTING_PrinterPPLB = "BarcodePrinterPPLB";

        //extract_new_pack
        internal const string STR_SETTING_ReportServer = "ReportServer";

        // v3.1.1.1: Added a setting column to store the columns selected in the live production columns selection control
        internal const string STR_SETTING_prod_live_columns = "prod_live_columns";
        /// <summary>
        /// A separate code from prod_live_columns, so the two values are stored and read
        /// independently.
        /// </summary>
        internal const string STR_SETTING_prod_live_chosen_columns = "prod_live_chosen_columns";

        // max packweight and wasteweight
        internal const string STR_SETTING_maxPackKG = "XSTMAXPACKKG";
        /// <summary>
        /// These codes are all uppercase, unlike most others in the class.
        /// </summary>
        internal const string STR_SETTING_maxWasteKG = "XSTMAXWASTEKG";

        //  database script number
        internal const string STR_SETTING_databaseScriptNumber = "DATABASESCRIPTNUMBER";

        // projector default durations
        internal const string STR_SETTING_projectorDefaultDuration = "PROJECTORMESSAGEDEFAULTDURATIONSECONDS";

        /// <summary>
        /// Member names say Warning and Severe while the texts say Green and Yellow; the Warning
        /// member maps to the Green text and the Severe member to the Yellow text.
        /// </summary>
        internal const string STR_SETTING_WasteWarning = "WasteThresholdGreenPercent"; // represents the percentage below which the waste thresholds is green
        internal const string STR_SETTING_WasteSevere = "WasteThresholdYellowPercent"; // represents the percentage above which the waste thresholds above becomes red
        internal const string STR_SETTING_PackWarning = "PackoutThresholdGreenPercent";// represents the percentage below which the pack thresholds is green
        internal const string STR_SETTING_PackSevere = "PackoutThresholdYellowPercent";// represents the percentage above which the pack thresholds above becomes red
        /// <summary>
        /// All lowercase, unlike the mixed-case codes around it.
        /// </summary>
        internal const string STR_SETTING_RFIDEnable = "rfidenabled";

        /// <summary>
        /// This and the next three codes share the "ShowBarcode" prefix and differ only in the item
        /// named after it.
        /// </summary>
        internal const string STR_SETTING_BarcodeShowPackName = "ShowBarcodePackName";

        internal const string STR_SETTING_BarcodeShowWeightName = "ShowBarcodeWeightName";

        internal const string STR_SETTING_BarcodeShowBarcodeName = "ShowBarcodeBarcodeName";

        internal const string STR_SETTING_BarcodeShowStationNumber = "ShowBarcodeStationNumber";

        /// <summary>
        /// Last setting code in the class.
        /// </summary>
        internal const string STR_SETTING_MarqueeText = "MarqueeText";

        //************************************************************
    }
}
