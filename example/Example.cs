/*
 * Opens the GPS, prints what GetLocation returns, then closes it.
 */
#:project ../src/Yuma.csproj
using Yuma;

GPS.Open();
Console.WriteLine(GPS.GetLocation());
GPS.Close();
