/*
 * Declares the WCF service contract: three flight operations that each take query strings and
 * return their result as one string.
 */
using System.ServiceModel;

namespace flightservicefur
{
    [ServiceContract]
    public interface IService
    {
        [OperationContract]
        string GetSearchResult(string inputQuery_);
        [OperationContract]
        string GetFlightFareRule(string inputQuery_, string genInfoNodes_, string airNumber_);
        [OperationContract]
        string BookingFlight(string inputQuery_);
    }
}
