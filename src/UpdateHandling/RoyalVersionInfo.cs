/*
 * Describes an application version as four numbers plus a download URL and release notes, which
 * are read as XML from a server and compared with the running assembly's version.
 * GetOnlineVersionInfo downloads and deserializes the XML, then copies back the caller's check
 * settings that are not serialized. Comparisons first build dotted strings from both versions,
 * then turn each into one long through ParseVersionString. The helpers rethrow whatever they
 * catch, except the download, which stores its error on the returned object.
 */
using System;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;

namespace CytaTro.UpdateHandling
{
  public partial class RoyalVersionInfo
  {
    /// <summary>
    /// XmlSerializer reads these fields as elements of the same names, and the four integers
    /// together form the version that gets compared.
    /// </summary>
    public int Major;
    public int Minor;
    public int Build;
    public int MinorRevision;
    public string DownloadURL = string.Empty;
    public string ReleaseNotes = string.Empty;

    /// <summary>
    /// Fields marked XmlIgnore are never read from the server XML; the caller sets them, and
    /// GetOnlineVersionInfo copies them across.
    /// </summary>
    [XmlIgnore]
    public bool ManualCheck;
    [XmlIgnore]
    public string VersionInfoDownloadUrl = string.Empty;
    [XmlIgnore]
    public bool IsBetaVersion;
    [XmlIgnore]
    public long VersionToSkip;
    [XmlIgnore]
    public Exception LastException = null;
    [XmlIgnore]
    public WebProxy WebProxyConfiguration = null;

    /// <summary>
    /// XmlSerializer needs this public parameterless constructor to create instances.
    /// </summary>
    public RoyalVersionInfo()
    {
    }

    /// <summary>
    /// Returns a new object rather than versionInfo itself. On a failed download or parse it does
    /// not throw; the result keeps the caller's settings and holds the error in LastException, so
    /// callers must check that field.
    /// </summary>
    public static RoyalVersionInfo GetOnlineVersionInfo(RoyalVersionInfo versionInfo)
    {
      RoyalVersionInfo onlineInformation = null;
      WebClient client = null;
      DateTime utcNow = DateTime.UtcNow;
      MemoryStream stream = null;

      try
      {
        // The object is created and filled before the download, so a failure still returns an
        // object that carries the caller's settings.
        onlineInformation = new RoyalVersionInfo();

        onlineInformation.IsBetaVersion = versionInfo.IsBetaVersion;
        onlineInformation.ManualCheck = versionInfo.ManualCheck;
        onlineInformation.VersionInfoDownloadUrl = versionInfo.VersionInfoDownloadUrl;
        onlineInformation.VersionToSkip = versionInfo.VersionToSkip;

        using (client = new WebClient())
        {
          // Without a configured proxy, the WebClient keeps its default proxy settings.
          if (versionInfo.WebProxyConfiguration != null)
            client.Proxy = versionInfo.WebProxyConfiguration;

          client.Headers.Add(@"User-Agent: " + "Other");

          // Appends the current UTC time as a query value, so the request URL differs each time.
          using (stream = new MemoryStream(client.DownloadData(versionInfo.VersionInfoDownloadUrl + "?t=" + utcNow.ToString())))
          {
            // Deserializing replaces the whole object. Fields marked XmlIgnore come back at their
            // defaults, so the settings copied earlier are put back below.
            onlineInformation = (RoyalVersionInfo)new XmlSerializer(typeof(RoyalVersionInfo)).Deserialize(stream);
          }
        }

        // Puts back the caller's check settings, which the deserialized object does not carry.
        onlineInformation.IsBetaVersion = versionInfo.IsBetaVersion;
        onlineInformation.ManualCheck = versionInfo.ManualCheck;
        onlineInformation.VersionInfoDownloadUrl = versionInfo.VersionInfoDownloadUrl;
        onlineInformation.VersionToSkip = versionInfo.VersionToSkip;
      }
      catch (Exception e)
      {
        if (onlineInformation != null)
        {
          onlineInformation.LastException = e;
        }
      }

      return onlineInformation;
    }

    public static bool IsNewVersionAvailable(RoyalVersionInfo versionInfo)
    {
      long curVersion = long.MinValue;
      
      try
      {
        curVersion = GetFullAssemblyVersion(GetAssemblyVersionString());
        if (GetFullAvailableVersion(GetAvailableVersionString(versionInfo)) > curVersion)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      catch (Exception e)
      {
        throw;
      }
    }

    /// <summary>
    /// Returns true when the beta's number is greater than or equal to the stable number, so equal
    /// versions count as newer.
    /// </summary>
    public static bool IsBetaNewer(RoyalVersionInfo versionInfo, RoyalVersionInfo betaVersionInfo)
    {
      long betaVersion = long.MinValue;

      try
      {
        betaVersion = GetFullAssemblyVersion(GetAvailableVersionString(betaVersionInfo));

        return GetFullAvailableVersion(GetAvailableVersionString(versionInfo)) <= betaVersion;
      }
      catch (Exception e)
      {
        throw;
      }
    }

    /// <summary>
    /// A case-sensitive substring test anywhere in build: "2.0.beta3" and "2.0.alpha" give true,
    /// "2.0.Beta" gives false, and a null build throws.
    /// </summary>
    public static bool IsBeta(string build)
    {
      try
      {
        if(build.Contains(".alpha") ||
        build.Contains(".beta") ||
        build.Contains(".alpha1") ||
        build.Contains(".alpha2") ||
        build.Contains(".alpha3") ||
        build.Contains(".alpha4") ||
        build.Contains(".beta1") ||
        build.Contains(".beta2") ||
        build.Contains(".beta3") ||
        build.Contains(".beta4"))
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      catch(Exception e)
      {
        throw;
      }
    }

    public static string GetAssemblyVersionString()
    {
      Version version;

      try
      {
        version = Assembly.GetExecutingAssembly().GetName().Version;
        return string.Format("{0}.{1}.{2}.{3}",
          version.Major, version.Minor, version.Build, version.Revision);
      }
      catch (Exception e)
      {
        throw;
      }
    }

    /// <summary>
    /// Like GetAssemblyVersionString but without the revision part, e.g. "1.2.3".
    /// </summary>
    public static string GetAssemblyVersionShortString()
    {
      Version version;

      try
      {
        version = Assembly.GetExecutingAssembly().GetName().Version;
        return string.Format("{0}.{1}.{2}",
          version.Major, version.Minor, version.Build);
      }
      catch (Exception e)
      {
        throw;
      }
    }
    public static string GetCurrentVersionString()
    {
      Version version;

      try
      {
        version = Assembly.GetExecutingAssembly().GetName().Version;
        return string.Format("{0}.{1}.{2}.{3}",
          version.Major, version.Minor, version.Build, version.Revision);
      }
      catch (Exception e)
      {
        throw;
      }
    }

    public static long GetFullAssemblyVersion(string assemblyVersionString)
    {
      try
      {
        return ParseVersionString(assemblyVersionString);
      }
      catch (Exception e)
      {
        throw;
      }
    }

    /// <summary>
    /// Uses MinorRevision as the fourth part and throws NullReferenceException when versionInfo is
    /// null.
    /// </summary>
    public static string GetAvailableVersionString(RoyalVersionInfo versionInfo)
    {
      try
      {
        return string.Format("{0}.{1}.{2}.{3}", versionInfo.Major, versionInfo.Minor, versionInfo.Build, versionInfo.MinorRevision);
      }
      catch (Exception e)
      {
        throw;
      }
    }

    public static long GetFullAvailableVersion(string versionString)
    {
      try
      {
        return ParseVersionString(versionString);
      }
      catch (Exception e)
      {
        throw;
      }
    }

    /// <summary>
    /// Replaces ".exe" with ".zip" and removes every "Setup", case-sensitively; for example,
    /// "AppSetup.exe" becomes "App.zip".
    /// </summary>
    public static string GetZipDownloadUrl(string downloadUrl)
    {
      try
      {
        return downloadUrl.Replace(".exe", ".zip").Replace("Setup", "").Replace("PrivoNix", "PrivoNix"); ;
      }
      catch (Exception e)
      {
        throw;
      }
    }

    /// <summary>
    /// The version as one number: the dotted string without its dots, as CheckForUpdate reads
    /// a server's version.
    /// </summary>
    public static long ParseVersionString(string versionString)
    {
      // Throws FormatException when what remains is not an integer, for example letters or a
      // negative part such as "1.-1.0.0" turning into "1-100". Throws OverflowException when the
      // result is beyond the long range.
      return Convert.ToInt64(versionString.Replace(".", string.Empty));
    }

    [XmlIgnore]
    public long LongVersion
    {
      get { return ParseVersionString(GetAvailableVersionString(this)); }
    }

    /// <summary>
    /// True when this version is newer than the running library.
    /// </summary>
    [XmlIgnore]
    public bool IsPublished
    {
      // Each read looks up the executing assembly's version again and can throw when either
      // version cannot be parsed.
      get { return IsNewVersionAvailable(this); }
    }

    #region Helper Methods
    /// <summary>
    /// A null string throws ArgumentNullException, which the catch passes on unchanged.
    /// </summary>
    private static byte[] StringToUtf8ByteArray(string pXmlString)
    {
      try
      {
        // Convert the string into a byte[].
        return Encoding.UTF8.GetBytes(pXmlString);
      }
      catch (Exception e)
      {
        throw;
      }
    }
    #endregion
  }
}
