/*
 * Builds an event-log query filter string from log, level, event ID, time-range and free-form
 * settings, either passed one by one or read from a RoyalWindowsEventsConnection. Clauses are
 * appended through PathAdd in a fixed order: log, level, event ID, time range, then advanced. An
 * "and" token goes before a clause only when the text so far holds more than one character and
 * does not already end in "and". Settings left at zero, empty or an unlisted mode add nothing,
 * except the time range: mode 0, the int default, always adds a relative clause.
 */
using RoyalDocumentLibrary;
using System;
using System.Linq;

namespace CytaTro.Server.DraroTec
{
    public static class WindowsEventsFilterStringGenerator
    {
        /// <summary>
        /// Returns string.Empty when no setting applies. When filterTimeRangeMode is 0 the time
        /// clause comes from DateTime.UtcNow at call time, so two calls with the same arguments can
        /// return different strings.
        /// </summary>
        public static string GenerateFilterString(
            string filterLog,
            int filterLevel,
            int filterIDMode, int filterID1, int filterID2,
            int filterTimeRangeMode, int filterTimeRangeRelativeUnit, int filterTimeRangeRelativeValue,
            bool filterTimeRangeSpecificDateTimeFromEnabled, DateTime filterTimeRangeSpecificDateTimeFrom,
            bool filterTimeRangeSpecificDateTimeToEnabled, DateTime filterTimeRangeSpecificDateTimeTo,
            string advancedFilterString)
        {

            try
            {
                string res = string.Empty;

                // Log
                if (!string.IsNullOrEmpty(filterLog))
                {
                    // A log name without "/" is skipped rather than rejected, so it adds no clause
                    // and raises no error.
                    if (filterLog.Contains("/"))
                    {
                        res = res.PathAdd($@"log='{filterLog}'");
                    }
                }
                // Level
                {
                    if (filterLevel != 0)
                    {
                        // Levels 1 to 5 each append "level=N" after the same joining step; 0 and
                        // any other value add nothing.
                        switch (filterLevel)
                        {
                            case 1:
                                if (res.Length > 1)
                                {
                                    if (!res.EndsWith("and"))
                                    {
                                        res = res.PathAdd("and");
                                    }
                                }

                                res = res.PathAdd($@"level=1");

                                break;
                            case 2:
                                if (res.Length > 1)
                                {
                                    if (!res.EndsWith("and"))
                                    {
                                        res = res.PathAdd("and");
                                    }
                                }

                                res = res.PathAdd($@"level=2");


                                break;
                            case 3:
                                if (res.Length > 1)
                                {
                                    if (!res.EndsWith("and"))
                                    {
                                        res = res.PathAdd("and");
                                    }
                                }

                                res = res.PathAdd($@"level=3");

                                break;
                            case 4:
                                if (res.Length > 1)
                                {
                                    if (!res.EndsWith("and"))
                                    {
                                        res = res.PathAdd("and");
                                    }
                                }

                                res = res.PathAdd($@"level=4");

                                break;
                            case 5:
                                if (res.Length > 1)
                                {
                                    if (!res.EndsWith("and"))
                                    {
                                        res = res.PathAdd("and");
                                    }
                                }

                                res = res.PathAdd($@"level=5");

                                break;
                        }

                    }
                }
                // IDMode
                {
                    // Mode 0 matches a single event ID. An ID of 0 means no filter, so this mode
                    // cannot select event ID 0.
                    if (filterIDMode == 0)
                    {
                        if (filterID1 != 0)
                        {
                            if (res.Length > 1)
                            {
                                if (!res.EndsWith("and"))
                                {
                                    res = res.PathAdd("and");
                                }
                            }

                            res = res.PathAdd($@"EventID={filterID1}");
                        }
                    }
                    else if (filterIDMode == 1)
                    {
                        if (filterID1 != 0 && filterID2 != 0)
                        {
                            if (res.Length > 1)
                            {
                                if (!res.EndsWith("and"))
                                {
                                    res = res.PathAdd("and");
                                }
                            }

                            // Mode 1 needs both numbers to be non-zero and emits an EventID
                            // element whose Qualifiers attribute is filterID1 and whose text is
                            // filterID2; for example, 3 and 1000 give <EventID
                            // Qualifiers=3>1000</EventID>. Any other mode adds nothing.
                            res = res.PathAdd($@"<EventID Qualifiers={filterID1}>{filterID2}</EventID>");


                        }
                    }
                }
                // Time range
                {
                    if (filterTimeRangeMode == 0)
                    {
                        // Unlike the other sections, this one has no value check, so mode 0 always
                        // adds a time clause, even when the relative value is 0.
                        if (res.Length > 1)
                        {
                            if (!res.EndsWith("and"))
                            {
                                res = res.PathAdd("and");
                            }
                        }

                        DateTime dt = DateTime.UtcNow;

                        // Moves the current UTC time back by the value in the chosen unit. For
                        // example, unit 2 with value 15 at 10:30 UTC gives 10:15 UTC, and a
                        // negative value moves the time forward.
                        switch (filterTimeRangeRelativeUnit)
                        {
                            case 0:

                                dt = dt.AddMilliseconds((filterTimeRangeRelativeValue) * -1);
                                break;
                            case 1:
                                dt = dt.AddSeconds((filterTimeRangeRelativeValue) * -1);
                                break;
                            case 2:
                                dt = dt.AddMinutes((filterTimeRangeRelativeValue) * -1);
                                break;
                            default:
                                // Units other than 0, 1 and 2 are rejected with RoyalException,
                                // which the outer catch logs and rethrows.
                                throw new RoyalException($"filterTimeRangeRelativeUnit 값이 잘못되었습니다. [{filterTimeRangeRelativeUnit}]");
                        }

                        // The "o" format writes an ISO 8601 round-trip timestamp, ending in Z
                        // because UtcNow has Kind Utc. The &gt; and &lt; sequences are the XML
                        // escapes of > and <, so the clause reads as a comparison once the text is
                        // XML-decoded.
                        res = res.PathAdd($@"TimeCreated[@SystemTime&gt;='{dt.ToString("o")}']");
                    }
                    else if (filterTimeRangeMode == 1)
                    {
                        // Specific dates are taken as local time and moved to UTC with the offset in
                        // force at each date. With an offset of +09:00, 12:00 local becomes 03:00.
                        filterTimeRangeSpecificDateTimeFrom = filterTimeRangeSpecificDateTimeFrom - TimeZoneInfo.Local.GetUtcOffset(filterTimeRangeSpecificDateTimeFrom);
                        // This line and the one above run even when a bound is disabled, so a
                        // value within the UTC offset of DateTime.MinValue or MaxValue makes the
                        // subtraction throw ArgumentOutOfRangeException.
                        filterTimeRangeSpecificDateTimeTo = filterTimeRangeSpecificDateTimeTo - TimeZoneInfo.Local.GetUtcOffset(filterTimeRangeSpecificDateTimeTo);


                        // Each enabled bound adds its own clause. Enabling both gives a from
                        // clause and a to clause joined by "and", and enabling neither adds
                        // nothing.
                        if (filterTimeRangeSpecificDateTimeFromEnabled)
                        {
                            if (res.Length > 1)
                            {
                                if (!res.EndsWith("and"))
                                {
                                    res = res.PathAdd("and");
                                }
                            }


                            res = res.PathAdd($@"TimeCreated[@SystemTime&gt;='{filterTimeRangeSpecificDateTimeFrom.ToString("o")}']");
                        }

                        if (filterTimeRangeSpecificDateTimeToEnabled)
                        {
                            if (res.Length > 1)
                            {
                                if (!res.EndsWith("and"))
                                {
                                    res = res.PathAdd("and");
                                }
                            }


                            res = res.PathAdd($@"TimeCreated[@SystemTime&lt;='{filterTimeRangeSpecificDateTimeTo.ToString("o")}']");
                        }
                    }
                }
                // Advanced Filter
                {
                    if (!string.IsNullOrEmpty(advancedFilterString))
                    {
                        // The "and" is added before the form is chosen, so it precedes the clause
                        // in both branches.
                        if (res.Length > 1)
                        {
                            if (!res.EndsWith("and"))
                            {
                                res = res.PathAdd("and");
                            }
                        }
                        // Text with at least three space-separated tokens and a "/" is taken as a
                        // full expression and appended unchanged; anything else is wrapped as a
                        // System condition. For example, "Level=2" becomes *[System[Level=2]],
                        // while "Event/System/Level = 2" is kept as it is.
                        if ((advancedFilterString.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length >= 3) &&
                            (advancedFilterString.Contains("/")))
                        {
                            res = res.PathAdd(advancedFilterString);
                        }
                        else
                        {
                            res = res.PathAdd("*[System[" + advancedFilterString + "]]");
                        }
                    }


                }




                return res;
            }
            catch (Exception ex)
            {
                Activity.ErrorData(ex);
                throw;
            }
        }


        public static string GenerateFilterString( RoyalDocumentLibrary.RoyalWindowsEventsConnection connection)
        {
            try
            {
                // Passes the connection's fields in parameter order, with Log as filterLog and
                // FilterAdvancedFilter as the advanced string. A null connection throws here, and
                // the exception is logged with the connection and rethrown.
                return WindowsEventsFilterStringGenerator.GenerateFilterString(connection.Log,
                    


                   connection.FilterLevel,
                   connection.FilterIDMode, connection.FilterID1, connection.FilterID2,
                   connection.FilterTimeRangeMode, connection.FilterTimeRangeRelativeUnit, connection.FilterTimeRangeRelativeValue,
                   connection.FilterTimeRangeSpecificDateTimeFromEnabled, connection.FilterTimeRangeSpecificDateTimeFrom,
                   connection.FilterTimeRangeSpecificDateTimeToEnabled, connection.FilterTimeRangeSpecificDateTimeTo,
                   connection.FilterAdvancedFilter
                   );
            }
            catch (Exception ex)
            {

                Activity.ErrorData(ex, connection);
                throw;
            }
        }
    }
}
