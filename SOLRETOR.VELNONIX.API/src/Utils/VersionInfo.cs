/*
 * Reads the API's version from the assembly that holds Program, either as its assembly version or
 * as the product version in its file resource.
 */
using System.Diagnostics;

namespace SOLRETOR.VELNONIX.API.Utils;

public static class VersionInfo
{
    public static string GetAPIVersion()
    {
        var assembly = typeof(Program).Assembly;
        var version = assembly.GetName().Version?.ToString();
        return version!;
    }

    public static string GetAPIVersionWithCommitHash()
    {
        var assembly = typeof(Program).Assembly;

        var fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
        return fileVersionInfo.ProductVersion!;
    }
}
