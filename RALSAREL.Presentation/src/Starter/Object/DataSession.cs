/*
 * Holds one process-wide flag, false at start, that any code can read or set.
 */
namespace RALSAREL.Presentation.Starter.Object
{
    public static class DataSession
    {
        public static bool ApplicationUpdated { get; set; } = false;
    }
}
