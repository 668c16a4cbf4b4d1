/*
 * Exposes flight search, fare-rule lookup and booking over WCF, with each operation creating a new
 * Flight worker object per call. Each operation appends a start marker and its input to the shared
 * strLog buffer, calls the worker, and appends the result. On any exception it appends the message
 * and stack trace instead. The finally block passes the whole buffer to Logger.Log on success and
 * failure alike.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using Flight;
using Utility;

namespace flightservicefur
{
    public class Service : IService
    {
        /// <summary>
        /// Collects log lines for this instance and is never cleared, so each Logger.Log call
        /// receives every line appended on this instance so far, not only the current call's.
        /// </summary>
        StringBuilder strLog = new StringBuilder();
        #region StringBuilder

        /// <summary>
        /// Prefixes each entry with the current local time and ends it with a newline, so one call
        /// produces several timestamped lines.
        /// </summary>
        void appendString(string input)
        {
            strLog.Append(DateTime.Now.ToString() + input + Environment.NewLine);
        }
        #endregion StringBuilder
        public string GetSearchResult(string inputQuery_)
        {
            string resultData = string.Empty;
            try
            {
                appendString(" =====  GetSearchResult start ===== ");

                appendString(" =====  GetSearchResult InputQuery : ===== ");
                appendString(inputQuery_);
                FlightSearch flightSearch = new FlightSearch();
                resultData = flightSearch.GetFlightResult(inputQuery_);
                appendString(" =====  GetSearchResult: Result : ===== ");
                appendString(resultData);
            }
            catch (Exception excep)
            {
                appendString(" =====  GetSearchResult: Error Message : ===== ");
                appendString(" ===== " + excep.Message);
                appendString(" =====  Stack Trace : ===== ");
                appendString(" ===== " + excep.StackTrace);
                // On failure the caller gets an empty string, and the error details go only to the
                // log.
                resultData = "";
            }
            finally
            {
                // Runs whether the call succeeded or threw, so the input and either the result or
                // the error are always written out.
                Logger.Log("FlightService", "Service.cs", " GetSearchResult : ", strLog.ToString());
            }
            return resultData;
        }

        public string GetFlightFareRule(string inputQuery_, string genInfoNodes_, string airNumber_)
        {
            string resultData = string.Empty;
            try
            {
                appendString(" =====  GetFlightFareRule start ===== ");

                appendString(" =====  GetFlightFareRule InputQuery : ===== ");
                appendString(inputQuery_);
                FlightFareRule flightFareRuleNew = new FlightFareRule();
                // genInfoNodes_ and airNumber_ are passed through unchanged and are not logged;
                // only inputQuery_ is.
                resultData = flightFareRuleNew.flightFareRule(inputQuery_, genInfoNodes_, airNumber_);
                appendString(" =====  GetFlightFareRule: Result : ===== ");
                appendString(resultData);
            }
            catch (Exception excep)
            {
                appendString(" =====  GetFlightFareRule: Error Message : ===== ");
                appendString(" ===== " + excep.Message);
                appendString(" =====  Stack Trace : ===== ");
                appendString(" ===== " + excep.StackTrace);
                resultData = "";
            }
            finally
            {
                Logger.Log("FlightService", "Service.cs", "GetFlightFareRule : ", strLog.ToString());
            }
            return resultData;
        }

        public string BookingFlight(string inputQuery_)
        {
            string resultData = string.Empty;
            try
            {
                appendString(" =====  BookingFlight start ===== ");

                appendString(" =====  BookingFlight InputQuery : ===== ");
                appendString(inputQuery_);
                BookFlight bookingFlight = new BookFlight();
                resultData = bookingFlight.bookFlight(inputQuery_);

                appendString(" =====  BookingFlight Result : ===== ");
                appendString(resultData);
            }
            catch (Exception excep)
            {
                appendString(" =====  BookingFlight: Error Message : ===== ");
                appendString(" ===== " + excep.Message);
                appendString(" =====  Stack Trace : ===== ");
                appendString(" ===== " + excep.StackTrace);
                // Unlike the other two operations, a booking failure returns the exception message
                // wrapped in Error tags, so a message "Timeout" returns "<Error>Timeout</Error>".
                resultData = "<Error>" + excep.Message + "</Error>";
            }
            finally
            {
                Logger.Log("FlightService", "Service.cs", "BookFlight : ", strLog.ToString());
            }
            return resultData;
        }
    }
}
