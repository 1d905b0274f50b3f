/*
 * Serializable system settings: most are set-only strings, while CamScanble and LangIdForQuery are
 * readable. LangIdForQuery supplies the lang parameter of web page URLs.
 */
namespace PrinoRia
{
    [System.Serializable]
    public class SysParameter
    {
        public string LeaveAttachmentAmount { set; private get; }
        public string OTAttachmentAmount { set; private get; }
        public string ExceptionAttachmentAmount { set; private get; }
        public string OTDayTypeIsVisible { set; private get; }
        public string IsNeedOTReason { set; private get; }
        public string CustomerIsVisible { set; private get; }
        public string CamScanble { get; set; }
        public int LangIdForQuery { get; set; }
    }
}
