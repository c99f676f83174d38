/*
 * Gives each embedded image a static property that decodes it anew on every read through Load.
 * Load finds the file among the assembly's manifest resources by a name built from the string that
 * each getter passes. The report screens take their title icons from here: reportpay, reportpack,
 * reportblock and reportwaste1.
 */
namespace PriroZa.Properties
{
    using System.Drawing;

    /// <summary>
    /// The program's images, each a png file under Resources\ embedded in the assembly under its own name.
    /// The files are blank placeholders.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// The manifest name is the fixed prefix, then the given name, then .png, so barcode gives
        /// PriroZa.Resources.barcode.png. The lookup is case-sensitive and must match the name the
        /// build gave the embedded file. GetManifestResourceStream returns null when no resource
        /// has that name, and the Bitmap constructor then throws, so a misspelt name fails only
        /// when its property is first read, not at build time.
        /// </summary>
        static Bitmap Load(string name)
        {
            // The stream is not closed here, because GDI+ may read from the stream that a Bitmap
            // was made from for as long as that Bitmap lives.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("PriroZa.Resources." + name + ".png"));
        }
        /// <summary>
        /// Each getter loads afresh, so two reads of one property give two separate Bitmap objects
        /// that are never the same reference, and each holds its own stream and image memory. A
        /// caller that uses an image often should keep the result and dispose of it when done.
        /// </summary>
        internal static Bitmap barcode { get { return Load("barcode"); } }
        /// <summary>
        /// The property name plays no part in the lookup; only the string inside the getter must
        /// match the embedded file. A property can be renamed without touching the file, but the
        /// string cannot change unless the file is renamed with it.
        /// </summary>
        internal static Bitmap barcodebatch { get { return Load("barcodebatch"); } }
        internal static Bitmap block { get { return Load("block"); } }
        internal static Bitmap bullet_cross { get { return Load("bullet_cross"); } }
        internal static Bitmap bullet_square_green { get { return Load("bullet_square_green"); } }
        internal static Bitmap bullet_tick { get { return Load("bullet_tick"); } }
        internal static Bitmap category { get { return Load("category"); } }
        internal static Bitmap comms { get { return Load("comms"); } }
        internal static Bitmap control_play_blue { get { return Load("control_play_blue"); } }
        internal static Bitmap control_stop_blue { get { return Load("control_stop_blue"); } }
        internal static Bitmap filter { get { return Load("filter"); } }
        internal static Bitmap getallparameters { get { return Load("getallparameters"); } }
        internal static Bitmap image { get { return Load("image"); } }
        internal static Bitmap imageclear { get { return Load("imageclear"); } }
        internal static Bitmap imageexport { get { return Load("imageexport"); } }
        internal static Bitmap instructionsadd { get { return Load("instructionsadd"); } }
        internal static Bitmap instructionsimage { get { return Load("instructionsimage"); } }
        internal static Bitmap instructionsrecall { get { return Load("instructionsrecall"); } }
        internal static Bitmap instructionsremove { get { return Load("instructionsremove"); } }
        internal static Bitmap instructionssave { get { return Load("instructionssave"); } }
        internal static Bitmap instructionswaste { get { return Load("instructionswaste"); } }
        internal static Bitmap line { get { return Load("line"); } }
        internal static Bitmap livepack { get { return Load("livepack"); } }
        internal static Bitmap liveproduction { get { return Load("liveproduction"); } }
        internal static Bitmap materials { get { return Load("materials"); } }
        internal static Bitmap message { get { return Load("message"); } }
        internal static Bitmap openfolder16 { get { return Load("openfolder16"); } }
        internal static Bitmap pack { get { return Load("pack"); } }
        internal static Bitmap packgroup { get { return Load("packgroup"); } }
        internal static Bitmap pay { get { return Load("pay"); } }
        internal static Bitmap placeholder { get { return Load("placeholder"); } }
        internal static Bitmap projector { get { return Load("projector"); } }
        /// <summary>
        /// Used as the title icon of the Block report screen.
        /// </summary>
        internal static Bitmap reportblock { get { return Load("reportblock"); } }
        /// <summary>
        /// Used as the title icon of the PackOut report screen.
        /// </summary>
        internal static Bitmap reportpack { get { return Load("reportpack"); } }
        /// <summary>
        /// Used as the title icon of the Staff Bonus report screen.
        /// </summary>
        internal static Bitmap reportpay { get { return Load("reportpay"); } }
        internal static Bitmap reportrank { get { return Load("reportrank"); } }
        internal static Bitmap reportstaff { get { return Load("reportstaff"); } }
        internal static Bitmap reportwaste { get { return Load("reportwaste"); } }
        /// <summary>
        /// Used as the title icon of the Staff Placement report screen.
        /// </summary>
        internal static Bitmap reportwaste1 { get { return Load("reportwaste1"); } }
        internal static Bitmap resetgraders { get { return Load("resetgraders"); } }
        internal static Bitmap serial { get { return Load("serial"); } }
        internal static Bitmap serverreset { get { return Load("serverreset"); } }
        internal static Bitmap serverstart { get { return Load("serverstart"); } }
        /// <summary>
        /// Seven serverstatus resources follow, each its own file. Another one needs both an
        /// embedded png with the matching name and a getter here.
        /// </summary>
        internal static Bitmap serverstatusidle { get { return Load("serverstatusidle"); } }
        internal static Bitmap serverstatusinit { get { return Load("serverstatusinit"); } }
        internal static Bitmap serverstatusload { get { return Load("serverstatusload"); } }
        internal static Bitmap serverstatuslogging { get { return Load("serverstatuslogging"); } }
        internal static Bitmap serverstatusoff { get { return Load("serverstatusoff"); } }
        internal static Bitmap serverstatusonline { get { return Load("serverstatusonline"); } }
        internal static Bitmap serverstatussilent { get { return Load("serverstatussilent"); } }
        internal static Bitmap serverstop { get { return Load("serverstop"); } }
        internal static Bitmap sessionclear { get { return Load("sessionclear"); } }
        internal static Bitmap sessionfinalize { get { return Load("sessionfinalize"); } }
        internal static Bitmap sessionnew { get { return Load("sessionnew"); } }
        internal static Bitmap settings { get { return Load("settings"); } }
        internal static Bitmap signalstrength { get { return Load("signalstrength"); } }
        internal static Bitmap staff { get { return Load("staff"); } }
        internal static Bitmap staffrotate { get { return Load("staffrotate"); } }
        internal static Bitmap stafftimesheet { get { return Load("stafftimesheet"); } }
        internal static Bitmap stafftimesheetclear { get { return Load("stafftimesheetclear"); } }
        internal static Bitmap stafftimesheetstart { get { return Load("stafftimesheetstart"); } }
        internal static Bitmap standardweight { get { return Load("standardweight"); } }
        internal static Bitmap station { get { return Load("station"); } }
        internal static Bitmap statsdisplaymode { get { return Load("statsdisplaymode"); } }
        internal static Bitmap style { get { return Load("style"); } }
        internal static Bitmap sysadd { get { return Load("sysadd"); } }
        internal static Bitmap syscancel { get { return Load("syscancel"); } }
        internal static Bitmap sysclone { get { return Load("sysclone"); } }
        internal static Bitmap sysdelete { get { return Load("sysdelete"); } }
        internal static Bitmap sysdown { get { return Load("sysdown"); } }
        internal static Bitmap sysdrop { get { return Load("sysdrop"); } }
        internal static Bitmap sysedit { get { return Load("sysedit"); } }
        internal static Bitmap sysrefresh { get { return Load("sysrefresh"); } }
        internal static Bitmap syssave { get { return Load("syssave"); } }
        internal static Bitmap sysshowdisabled { get { return Load("sysshowdisabled"); } }
        internal static Bitmap sysup { get { return Load("sysup"); } }
        internal static Bitmap warehouse { get { return Load("warehouse"); } }
        internal static Bitmap year { get { return Load("year"); } }
    }
}
