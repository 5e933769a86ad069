/*
 * Holds three status message strings for before, during and after system booting.
 */
namespace Common
{
    static class BootingMsg
    {
        public static string BeforeBooting = "System not responding yet";
        public static string IsBooting = "System is booting";
        public static string AfterBooting = "System is Serving";
    }
}
