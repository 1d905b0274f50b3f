/*
 * Serializable record of one form's fields, from person and job through dates, leave or overtime
 * details, exception data, punch times and approval state. Every property is a string with a
 * public setter and a private getter, so other classes can fill it but only FormInfo's own code
 * can read the values back.
 */
namespace PrinoRia
{
    [System.Serializable]
    public class FormInfo
    {
        public string PriId { set; private get; }
        public string WkiId { set; private get; }
        public string EmpId { set; private get; }
        public string EmpName { set; private get; }
        public string JobName { set; private get; }
        public string ApplyDate { set; private get; }
        public string DateType { set; private get; }
        public string Period { set; private get; }
        public string ShiftName { set; private get; }
        public string LeaveName { set; private get; }
        public string OverTimeDate { set; private get; }
        public string OverTimeType { set; private get; }
        public string ExceptionDate { set; private get; }
        public string ExceptionCode { set; private get; }
        public string ExceptionType { set; private get; }
        public string ExceptionName { set; private get; }
        public string PlanPunchTime { set; private get; }
        public string ActualPunchTime { set; private get; }
        public string TotalTimes { set; private get; }
        public string Reason { set; private get; }
        public string Remark { set; private get; }
        /// <summary>
        /// This is a string, not a bool, like every other field here.
        /// </summary>
        public string HasAttachment { set; private get; }
        public string ApproveState { set; private get; }
    }
}
