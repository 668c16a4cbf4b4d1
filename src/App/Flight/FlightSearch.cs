/*
 * Returns, inside a Flights element, every stored flight whose Origin, Destination and Date equal
 * the query's and whose Seats cover the requested Passengers, each copied without its Rule
 * attribute.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Flight
{
    public class FlightSearch
    {
        /// <summary>
        /// Booking and fare-rule code read and write this same file.
        /// </summary>
        public static readonly string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Flights.xml");

        public string GetFlightResult(string inputQuery_)
        {
            XElement query = XElement.Parse(inputQuery_);
            string[] keys = { "Origin", "Destination", "Date" };
            return new XElement("Flights",
                from flight in XElement.Load(dataFile).Elements("Flight")
                where keys.All(key => (string)flight.Attribute(key) == (string)query.Attribute(key))
                    && (int)flight.Attribute("Seats") >= (int)query.Attribute("Passengers")
                select new XElement("Flight", flight.Attributes().Where(attribute => attribute.Name != "Rule"))).ToString();
        }
    }
}
