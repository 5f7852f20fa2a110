/*
 * Checks, through redirected console streams, that a GGA sentence leaves the location empty, that
 * the last of two RMC fixes wins, and that one time query is sent per RMC.
 */
#:package xunit.v3@3.2.2
#:project ../src/Yuma.csproj
using Xunit;
using Yuma;

public class GPSTest
{
    [Fact]
    public void KeepsLatestRmcPositionAndQueriesTimeForEach()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader("$GPGGA,123519,4807.038,N,01131.000,E\n"));
        GPS.Open();
        Assert.Equal("", GPS.GetLocation());
        Console.SetIn(new StringReader("$GPRMC,,A,4807.038,N,01131.000,E\n$GPRMC,,A,3345.000,S,15130.000,W\n"));
        GPS.Open();
        GPS.Close();
        // 3345.000,S gives 33 + 45/60 = 33.75, negated for south; 15130.000,W gives -151.5 the
        // same way.
        Assert.Equal("-33.75,-151.5", GPS.GetLocation());
        Assert.Equal("$EIGPQ,ZDA\n$EIGPQ,ZDA\n", output.ToString());
    }
}
