/*
 * Builds a fare quote for one flight taken from an earlier search result. The passenger count
 * comes from the search query and the flight's attributes come from that result. The Rule text is
 * read from the stored flight with the same AirNumber and Date, because search results leave Rule
 * out.
 */
using System.Linq;
using System.Xml.Linq;

namespace Flight
{
    public class FlightFareRule
    {
        public string flightFareRule(string inputQuery_, string genInfoNodes_, string airNumber_)
        {
            int passengers = (int)XElement.Parse(inputQuery_).Attribute("Passengers");
            XElement flight = XElement.Parse(genInfoNodes_).Elements("Flight")
                .First(f => (string)f.Attribute("AirNumber") == airNumber_);
            XElement stored = XElement.Load(FlightSearch.dataFile).Elements("Flight")
                .First(f => (string)f.Attribute("AirNumber") == airNumber_ && (string)f.Attribute("Date") == (string)flight.Attribute("Date"));
            return new XElement("FareRule", flight.Attributes(),
                new XAttribute("Passengers", passengers),
                new XAttribute("Total", (decimal)flight.Attribute("Fare") * passengers),
                (string)stored.Attribute("Rule")).ToString();
        }
    }
}
