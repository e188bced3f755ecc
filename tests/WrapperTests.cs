/*
 * Checks ManagedTicketWrapperImpl as callers see it: pattern queries on a fixed ticket, empty
 * answers on malformed JSON and after Dispose, and retrieval from the local ticket service stub.
 */
using System;
using TicketRetrievalWrapper;
using Xunit;

public class WrapperTests
{
    const string Json = "{\"ticket\":{\"passenger\":\"DOE/JANE MS\",\"coupons\":[{\"number\":1},{\"number\":2}]}}";

    [Fact]
    public void PatternQueriesReadTheJsonAndMalformedJsonGivesEmptyResults()
    {
        using ManagedTicketWrapperImpl wrapper = new ManagedTicketWrapperImpl();
        Assert.Equal(2, wrapper.GetObjectCount(Json, "ticket.coupons[*]"));
        Assert.True(wrapper.CheckIfPropertyExist(Json, "ticket.coupons[*]"));
        Assert.False(wrapper.CheckIfPropertyExist(Json, "ticket.fare"));
        Assert.Equal("DOE/JANE MS", wrapper.GetValueOfTypeString(Json, "ticket.passenger"));
        // Truncated JSON gives 0, false and null here instead of an exception.
        Assert.Equal(0, wrapper.GetObjectCount("{\"ticket\":", "ticket"));
        Assert.False(wrapper.CheckIfPropertyExist("{\"ticket\":", "ticket"));
        Assert.Null(wrapper.GetValueOfTypeString("{\"ticket\":", "ticket"));
    }

    [Fact]
    public void DisposeEmptiesTheCallsAndASecondDisposeDoesNothing()
    {
        ManagedTicketWrapperImpl wrapper = new ManagedTicketWrapperImpl();
        ManagedWrapperImpl parser = new ManagedWrapperImpl();
        wrapper.Dispose();
        wrapper.Dispose();
        parser.Dispose();
        parser.Dispose();
        // Calls after two Dispose calls still return, with the same empty results as malformed
        // JSON.
        Assert.Equal(0, wrapper.GetObjectCount(Json, "ticket.coupons[*]"));
        Assert.False(wrapper.CheckIfPropertyExist(Json, "ticket.passenger"));
    }

    [Fact]
    public void RetrievalReturnsTheStoredTicketOnlyForItsPcc()
    {
        // The stored tickets sit four folders above the test output directory, under
        // stubs/tickets/<pcc>/<docNumber>.json.
        TicketService.Start("http://127.0.0.1:5079/", AppContext.BaseDirectory + "../../../../stubs/tickets");
        using ManagedTicketWrapperImpl wrapper = new ManagedTicketWrapperImpl();
        string json = wrapper.GetTicketRetrievalResponse("http://127.0.0.1:5079/", "0012345678901", "7TZ9");
        Assert.Equal("DOE/JANE MS", wrapper.GetValueOfTypeString(json, "ticket.passenger"));
        // The same document number under another PCC gets a 404 from the stub, which the wrapper
        // returns as null rather than throwing.
        Assert.Null(wrapper.GetTicketRetrievalResponse("http://127.0.0.1:5079/", "0012345678901", "AB12"));
    }
}
