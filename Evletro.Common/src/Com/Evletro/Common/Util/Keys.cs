/*
 * String constants used as lookup keys, with a nested group for the info centre.
 */
namespace Com.Evletro.Common.Util
{
    public static class Keys
    {
        public const string Efa = "Efa";
        public const string App = "App";
        public const string De = "de";
        public const string Disruption_MotFilterType = "Disruption_MotFilterType";
        public const string Disruption_DateTimeFilter1 = "Disruption_DateTimeFilter1";
        public const string Disruption_DateTimeFilter2 = "Disruption_DateTimeFilter2";

        public static class InfoCenter
        {
            /// <summary>
            /// AppConfig.OnFirebaseTokenRefresh stores the push token in the profile's app settings
            /// under this key.
            /// </summary>
            public const string FirebaseToken = "InfoCenter_FirebaseToken";
        }
    }
}
