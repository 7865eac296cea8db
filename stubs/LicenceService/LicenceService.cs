// Stand-in for the maker's licence server, which cannot be reached from here. It always refuses,
// so the program runs as the demo edition: there is no key it accepts.
namespace LicenceService
{
    public static class LicenceServer
    {
        /// <summary>Asks the server whether the key licenses the product: always no.</summary>
        public static bool Confirm(string product, string key)
        {
            return false;
        }
    }
}
