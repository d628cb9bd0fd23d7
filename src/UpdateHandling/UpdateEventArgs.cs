/*
 * Carries a RoyalVersionInfo along with an update event. The property stores and returns the given
 * object without checks.
 */
using System;

namespace CytaTro.UpdateHandling
{
  public class UpdateEventArgs : EventArgs
  {
    /// <summary>
    /// Stays null when the parameterless constructor is used.
    /// </summary>
    private RoyalVersionInfo versionInfo;

    public UpdateEventArgs()
    {
    }

    public UpdateEventArgs(RoyalVersionInfo versionInfo) 
    {
      VersionInfo = versionInfo;
    }

    public RoyalVersionInfo VersionInfo
    {
      get
      {
        try
        {
          return versionInfo;
        }
        catch (Exception e)
        {
          throw;
        }
      }
      set
      {
        try
        {
          versionInfo = value;
        }
        catch (Exception e)
        {
          throw;
        }
      }
    }
  }
}
