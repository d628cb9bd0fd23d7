/*
 * Holds a service's hosting settings: a mode, a protocol and an object ID. The constructor seeds
 * mode and protocol from the StoreAttribute table, so the defaults come from the embedded data
 * rather than the enums' zero values. GetProtocol and ToString build text from StringStore entries
 * chosen by number. Every member reports exceptions to Activity.ErrorData before rethrowing them.
 */
using System;
using CytaTro.Server.DraroTec.Desktop;

namespace CytaTro.Server.DraroTec
{
    public class DraroTecHostingConfig
    {

        public DraroTecHostingConfig()
        {
            // The default mode and protocol are read from the shared byte table at fixed offsets.
            Mode = (BradeVanServiceHostingMode)StoreAttribute.ReadInt32(348);
            // A number that no enum member names still casts without error, because enum casts do
            // not check for defined values.
            Protocol = (BradeVanServiceHostingProtocol)StoreAttribute.ReadInt32(352);
            // The ID starts empty, not null, so it can be read and compared before anything is
            // assigned.
            DraroTecObjectID = string.Empty;
        }


        private BradeVanServiceHostingMode mode;
        public BradeVanServiceHostingMode Mode
        {
            get
            {
                // Every accessor here follows the same pattern: the exception and this instance
                // are handed to Activity.ErrorData, then rethrown unchanged, so callers still see
                // the original failure.
                try
                {
                    return mode;
                }
                catch (Exception ex)
                {
                    Activity.ErrorData(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    mode = value;
                }
                catch (Exception ex)
                {
                    // Setters also pass the value being assigned, so the report shows what was
                    // being written.
                    Activity.ErrorData(ex, this, value);
                    throw;
                }
            }
        }

        private BradeVanServiceHostingProtocol protocol;
        public BradeVanServiceHostingProtocol Protocol
        {
            get
            {
                try
                {
                    return protocol;
                }
                catch (Exception ex)
                {
                    Activity.ErrorData(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    protocol = value;
                }
                catch (Exception ex)
                {
                    Activity.ErrorData(ex, this, value);
                    throw;
                }
            }
        }

        private string draroTecObjectID;
        public string DraroTecObjectID
        {
            get
            {
                try
                {
                    return draroTecObjectID;
                }
                catch (Exception ex)
                {
                    Activity.ErrorData(ex, this);
                    throw;
                }
            }
            set
            {
                try
                {
                    draroTecObjectID = value;
                }
                catch (Exception ex)
                {
                    Activity.ErrorData(ex, this, value);
                    throw;
                }
            }
        }

        public string GetProtocol()
        {
            try
            {
                // Only Http selects entry 738; any other value falls through to entry 1101,
                // including a table number that no enum member names.
                if (Protocol == BradeVanServiceHostingProtocol.Http)
                {
                    return StringStore.GetString(738);
                }
                return StringStore.GetString(1101);
            }
            catch (Exception ex)
            {
                Activity.ErrorData(ex, this);
                throw;
            }
        }

        public override string ToString()
        {
            try
            {
                // Mode and Protocol are the first and second format arguments; the object ID is
                // not part of the text.
                return string.Format(StringStore.GetString(1110), Mode, Protocol);
            }
            catch (Exception ex)
            {
                Activity.ErrorData(ex, this);
                throw;
            }
        }
    }
}
