/*
 * Groups a window-show constant and two nested enums, for recognition mode and scanner model
 * codes, under one class whose constructor does nothing, so its members are reached through the
 * type name.
 */
namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class Constants
    {
        public Constants()
        {

        }

        /// <summary>
        /// Same value as the Win32 SW_SHOW show-window command.
        /// </summary>
        public const int SW_SHOW = 5;

        public enum recognizeMode
        {
            RECOGNIZE_MODE_SINGLE = 0,
            /// <summary>
            /// Auto-numbered to 1, right after SINGLE.
            /// </summary>
            RECOGNIZE_MODE_BATCH
        };

        public enum scanType
        {
            ERROR_TYPE = (-1),
            NOCHOICESCANNER = 0,
            AV830 = 1,
            AV710 = 0x10,
            FB1880B = 0x16,
            AV160 = 0x19,
            AW1000 = 0x25,
            /// <summary>
            /// Decimal and hex literals are mixed here: 33 is 0x21, 40 is 0x28 and 42 is 0x2A, so
            /// no two members share a value.
            /// </summary>
            FB2600B = 33,
            AT350 = 0x2b,
            AV830S = 0x2e,
            D6000 = 0x33,
            U370 = 0x40,
            F5300 = 0x42,
            U315 = 0x44,
            F1300 = 0x47,
            U390 = 0x55,
            ZHONGJINGSCAN = 40,
            ADFPATCHSCAN = 42,
            QITA = 0x200,
            AuthMax = 0x378,
            AuthMin = 0x3e7
        }
    }
}
