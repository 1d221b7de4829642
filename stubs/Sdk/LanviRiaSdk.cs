// Stand-in for the LanviRia billing SDK: no payment is ever made, so every purchase stays unpaid.
namespace LanviRia
{
    public static class LanviRiaSdk
    {
        // Ends the store's payment session. The stand-in never opens one (nothing is paid), so
        // there is nothing to close.
        public static void FinishPay()
        {
        }
    }
}
