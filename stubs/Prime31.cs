// Stand-in for the Prime31 Google Play billing plugin, a billing service that is not rebuilt here.
// No store answers, so nothing in the program delivers a purchase: only a test's own call makes one.
namespace Prime31
{
    public class GooglePurchase
    {
        public string productId;
    }
}
