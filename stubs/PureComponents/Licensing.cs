// Stand-in for the PureComponents control suite (EntrySet, ScheduleSet, ActionSet), a commercial WinForms library
// that cannot be had here. The program only hands each part its run-time licence key at start-up.
namespace PureComponents.EntrySet
{
    public static class Licensing
    {
        public static string RunTimeLicenseKey { get; set; }
    }
}

namespace PureComponents.ScheduleSet
{
    public static class Licensing
    {
        public static string RunTimeLicenseKey { get; set; }
    }
}

namespace PureComponents.ActionSet
{
    public static class Licensing
    {
        public static string RunTimeLicenseKey { get; set; }
    }
}
