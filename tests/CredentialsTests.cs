/*
 * Checks the fixed values that DiscoverServers and ReportingCredentials2 hand out, which the
 * example program prints for its servers and reporting operations.
 */
using NativeWrapper;
using Xunit;

public class CredentialsTests
{
    [Fact]
    public void DiscoverServersHandOutTheFourAddresses()
    {
        Assert.Equal("http://discovery-pre.example/bepre0/smhs", DiscoverServers.getSERVER_SYSTEM_TEST());
        Assert.Equal("http://discovery-pre.example/bepre9/smhs", DiscoverServers.getSERVER_OPCO_TEST());
        Assert.Equal("http://discovery-pre.example/bepre3/smhs", DiscoverServers.getSERVER_PROD_REF());
        Assert.Equal("http://discovery.example/smhs", DiscoverServers.getSERVER_PROD());
    }

    [Fact]
    public void ReportingCredentialsHandOutTheSettingsAndAPrefixByBuildType()
    {
        Assert.Equal("report-user", ReportingCredentials2.getUser());
        Assert.Equal("<REPORTING_PASSWORD>", ReportingCredentials2.getPass());
        Assert.Equal("https://report.example", ReportingCredentials2.getBaseUrl());
        Assert.Equal("/reporting/upload/UploadData.php", ReportingCredentials2.getUri());
        // The build type is matched by case, so the lower-case and upper-case spellings of the
        // same word give different prefixes.
        Assert.Equal("RE-FUT-PMBAE-", ReportingCredentials2.getInfoTypePrefix("pmbae"));
        Assert.Equal("RE-FUT-VMBAE-", ReportingCredentials2.getInfoTypePrefix("PMBAE"));
    }
}
