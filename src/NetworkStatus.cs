/*
 * Reachability states numbered 0 to 2: none, carrier data, Wi-Fi.
 */
namespace PrinoRia
{
    public enum NetworkStatus
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaWiFiNetwork = 2,
    }
}
