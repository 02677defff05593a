namespace Com.Evletro.Common.Util.Config
{
    /// <summary>
    /// Where and how to reach one EFA journey-planner backend.
    /// </summary>
    public class EfaConfig
    {
        public string BaseUrl;
        public string Journey_BaseUrl;
        public string SurroundingMaps_BaseUrl;
        public string XMLEncoding = "UTF-8";
        public string URLEncoding = "UTF-8";
        public bool UseRealtime = true;
        public bool StopFinderRequest_IncludeMergeSupParameter = true;

        public string AddInfo_AdditionalParameters;
        public string TripRequest_AdditionalParameters;
        public string DepartureRequest_AdditionalParameters;
        public string StopFinderRequest_AdditionalParameters;
        public string LineFinderRequest_AdditionalParameters;
        public string ServingLinesRequest_AdditionalParameters;
        public string ROPRequest_AdditionalParameters;

        /// <summary>
        /// "language=de" for the current language; with a leading "&amp;" unless it is the first
        /// parameter of the query.
        /// </summary>
        public string GetLanguageParameter(bool firstParameter)
        {
            return (firstParameter ? "" : "&") + "language=" + Com.Evletro.Common.I18n.I18n.LANGUAGE;
        }
    }
}
