// Stand-in for the app store billing SDK: every purchase answers unpaid; only a test may make it pay.
using System;

namespace Billing
{
    public static class Store
    {
        // Test-only switch: a test's own code sets it to make purchases pay. Engine.Reset clears it.
        public static bool TestPays;

        static Store()
        {
            UnityEngine.Engine.Resetting += () => TestPays = false;
        }

        // Answers done(true) only when a test has set TestPays; otherwise done(false): unpaid.
        public static void Purchase(string productId, Action<bool> done)
        {
            bool paid = TestPays;
            if (done != null)
            {
                done(paid);
            }
        }
    }
}
