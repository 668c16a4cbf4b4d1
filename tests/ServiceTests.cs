/*
 * Exercises Service against the stored flights file. It covers search filtering and logging, the
 * fare-rule lookup for a searched flight, and the seat changes and errors that booking produces.
 */
using System;
using System.IO;
using flightservicefur;
using Xunit;

public class ServiceTests
{
    const string search = "<Search Origin=\"DEL\" Destination=\"BOM\" Date=\"2026-12-20\" Passengers=\"2\" />";
    const string passengers = "<Passenger>Asha Rao</Passenger><Passenger>Ravi Rao</Passenger>";

    [Fact]
    public void SearchMatchesRouteDateAndSeatsAndIsLogged()
    {
        // Dropping Passengers from 2 to 1 lets 6E202 match, so the two-passenger search leaves it
        // out only for lack of seats.
        Assert.Contains("6E202", new Service().GetSearchResult(search.Replace("2\"", "1\"")));
        string result = new Service().GetSearchResult(search);
        Assert.Contains("AI101", result);
        Assert.DoesNotContain("6E202", result);
        Assert.DoesNotContain("Rule", result);
        Assert.Contains(search, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "FlightService.log")));
    }

    [Fact]
    public void FareRuleOfAFlightInTheSearchResult()
    {
        string result = new Service().GetSearchResult(search);
        Assert.EndsWith("Seats=\"9\" Passengers=\"2\" Total=\"9000\">Non-refundable. Date change fee 2500.</FareRule>", new Service().GetFlightFareRule(search, result, "AI101"));
        // A flight absent from the search result yields an empty string rather than a fare rule.
        Assert.Equal("", new Service().GetFlightFareRule(search, result, "6E202"));
    }

    [Fact]
    public void BookingLowersTheSeats()
    {
        string booked = new Service().BookingFlight("<Booking AirNumber=\"AI102\" Date=\"2026-12-21\">" + passengers + "</Booking>");
        Assert.Matches("PNR=\"[A-Z0-9]{6}\" Total=\"9400\"", booked);
        // Searching the same route and date afterwards shows the flight's Seats lowered by the two
        // booked passengers.
        Assert.Contains("Seats=\"3\"", new Service().GetSearchResult("<Search Origin=\"BOM\" Destination=\"DEL\" Date=\"2026-12-21\" Passengers=\"1\" />"));
    }

    [Fact]
    public void BookingBeyondTheSeatsOrWithoutPassengersIsAnError()
    {
        // Two passengers against a flight with one seat left come back as an Error element instead
        // of a thrown exception.
        Assert.Equal("<Error>Only 1 seats left</Error>", new Service().BookingFlight("<Booking AirNumber=\"6E202\" Date=\"2026-12-20\">" + passengers + "</Booking>"));
        Assert.Equal("<Error>No passenger to book</Error>", new Service().BookingFlight("<Booking AirNumber=\"6E202\" Date=\"2026-12-20\" />"));
    }
}
