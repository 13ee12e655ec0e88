// Stand-in for the licence server that registration keys are sent to; this machine has none.
// It refuses every key, so the trial stays in force.
namespace PersonalOrganizer.Stubs
{
    public static class LicenceServer
    {
        public static bool Register(string key)
        {
            return false;
        }
    }
}
