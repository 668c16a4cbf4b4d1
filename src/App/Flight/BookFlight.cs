/*
 * Books passengers on a stored flight. It parses the booking XML and finds the flight with the
 * same AirNumber and Date in the file named by FlightSearch.dataFile. It checks and lowers that
 * flight's Seats, stamps the booking with a PNR and a Total, nests the booking under the flight
 * and saves the whole file back.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Flight
{
    public class BookFlight
    {
        public string bookFlight(string inputQuery_)
        {
            XElement booking = XElement.Parse(inputQuery_);
            XElement flights = XElement.Load(FlightSearch.dataFile);
            XElement flight = flights.Elements("Flight").First(f => (string)f.Attribute("AirNumber") == (string)booking.Attribute("AirNumber")
                && (string)f.Attribute("Date") == (string)booking.Attribute("Date"));
            int passengers = booking.Elements("Passenger").Count();
            int seats = (int)flight.Attribute("Seats");
            if (passengers == 0)
                throw new Exception("No passenger to book");
            if (seats < passengers)
                throw new Exception("Only " + seats + " seats left");
            flight.SetAttributeValue("Seats", seats - passengers);
            booking.SetAttributeValue("PNR", Path.GetRandomFileName().Substring(0, 6).ToUpper());
            // A Fare of 4700 with two Passenger elements gives a Total of 9400.
            booking.SetAttributeValue("Total", (decimal)flight.Attribute("Fare") * passengers);
            flight.Add(booking);
            flights.Save(FlightSearch.dataFile);
            return booking.ToString();
        }
    }
}
