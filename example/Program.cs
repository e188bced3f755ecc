// Does the native caller's part: Example URL DOCNUMBER PCC [PATTERN...]
using System;
using TicketRetrievalWrapper;

ManagedWrapperImpl parser = new ManagedWrapperImpl();
ManagedTicketWrapperImpl wrapper = new ManagedTicketWrapperImpl();
// args[0] is the service base URL, args[1] the document number and args[2] the PCC; fewer than
// three arguments throws IndexOutOfRangeException.
string json = wrapper.GetTicketRetrievalResponse(args[0], args[1], args[2]);
Console.WriteLine(json ?? "No ticket " + args[1] + " for PCC " + args[2]);
// Each argument from index 3 on is one pattern, asked three ways of the same JSON.
for (int i = 3; i < args.Length; i++)
    Console.WriteLine(args[i] + ": count " + wrapper.GetObjectCount(json, args[i])
        + ", exists " + wrapper.CheckIfPropertyExist(json, args[i])
        + ", string " + (wrapper.GetValueOfTypeString(json, args[i]) ?? "(none)"));
wrapper.Dispose();
parser.Dispose();
