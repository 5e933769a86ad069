/*
 * Keeps program-wide settings and flags in public static fields that any code can read or
 * reassign, with no locking around them. Every member is static, so creating an instance gives
 * access to nothing extra.
 */
namespace Common
{
    public class clsGlobal
    {
        public clsGlobal()
        {
        }

        public static bool bProductionTest = false;


        public static bool bTESTPresetOn = false;
        public static bool bSoftwareUpdate = false;
        /// <summary>
        /// While true, ctlOutput ignores every mouse click on its rows, so no selection changes and
        /// no ctlSelected events are raised.
        /// </summary>
        public static bool bLockTemp = false;

        public static int iRefreshRate = 500;

        public static bool bAudioConUpdate = false;
        /// <summary>
        /// Four channel letters, one for each of ctlOutput's four per-channel audio fields.
        /// </summary>
        public static string[] strAudCh = { "A", "B", "C", "D" };

        public static bool bPolling = true;
        
        public static bool bDemo = false;
        public static string version_number = "";
        public static int commsType = 0;

        public static bool bFlexAudioChanged = false;
        public static bool bAudioSourceChanged = false;
        public static string CommsAddress = "";

        public static string login_string = "";
        /// <summary>
        /// These are fields, not constants, so any code can reassign the status words other code
        /// compares against.
        /// </summary>
        public static string StatusOK = "OK";
        public static string StatusINVALID = "INVALID";

        public static bool bTest = false;
        public static bool bTestOK = false;

        public static bool bMatrix = true;

        public static string Unit_Name = "";

        public static string cur_UserName = "";

        public static int MainHeight = 720;
        public static int CommandLineHeight = 248;

        public static int iPresetReading_Num = 0;
    }

}
