// Stand-in for the app store's billing service, which can't be reached here. It charges nobody:
// every purchase answers unpaid, unless a test's own call sets Paid.
namespace UnityEngine.Purchasing
{
    public static class Billing
    {
        public static bool Paid;

        public static bool Purchase(string productId)
        {
            return Paid;
        }
    }
}
