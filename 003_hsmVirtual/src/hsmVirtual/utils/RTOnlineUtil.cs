/*
 * Static getters and setters over the rt1Online and rt2Online flags on Module1. Changes go
 * straight to those shared static fields.
 */
namespace hsmVirtual.utils
{
    public class RTOnlineUtil
    {
        public static bool IsRT1Online() => Module1.rt1Online;

        public static bool IsRT2Online() => Module1.rt2Online;

        public static void SetIsRT1Online(bool isOnline)
        {
            Module1.rt1Online = isOnline;
        }

        public static void SetIsRT2Online(bool isOnline)
        {
            Module1.rt2Online = isOnline;
        }
    }
}
