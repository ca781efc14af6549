using RALSAREL.Entegration.Track.Models.Base;

namespace RALSAREL.Entegration.Track.Models.Events
{
    /// <summary>
    /// Reports how a named process of the program went: a failure at one of three levels, or an
    /// information note.
    /// </summary>
    public class ProcessEvent : BaseEvent
    {
        public const string FailCritical = "FAIL_PROCESS_CRITICAL";
        public const string FailAlert = "FAIL_PROCESS_ALERT";
        public const string FailWarning = "FAIL_PROCESS_WARNING";
        public const string Info = "INFO_PROCESS";

        public ProcessEvent(string name, string processName, string message)
        {
            Name = name;
            ProcessName = processName;
            Message = message;
        }

        public override string Name { get; }
        public string ProcessName { get; set; }
        public string Message { get; set; }
    }
}
