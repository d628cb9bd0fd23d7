/*
 * Packs a DraroTec ID, a document ID and a document name into one filename string, and parses such
 * strings back. ToFilename writes SERVER_PREFIX, the two GUIDs and the percent-escaped name,
 * joined by SPLIT_CHAR. FromFilename strips the prefix when it is present, splits on the same
 * character, and fills each missing or unparsable field with Guid.Empty or string.Empty. Every
 * method and accessor logs a failure through Activity.ErrorData and rethrows it.
 */
using System;

namespace CytaTro.Server.DraroTec
{
    public class DocStoreEncodedFilename
    {
        public DocStoreEncodedFilename(Guid draroTecID, Guid documentID, string documentName)
        {
            this.DraroTecID = draroTecID;
            this.DocumentID = documentID;
            this.DocumentName = documentName;
        }

        public static readonly string SERVER_PREFIX = "/8456/";
        /// <summary>
        /// Field separator. Uri.EscapeDataString percent-encodes control characters such as this
        /// one, so an escaped name never contains it and cannot shift the fields.
        /// </summary>
        static readonly char SPLIT_CHAR = '\u0019';

        private Guid _draroTecID;
        private Guid _documentID;
        private string _documentName;

        public Guid DraroTecID { get { try { return _draroTecID; } catch (Exception ex) { Activity.ErrorData(ex, this); throw; } } set { try { _draroTecID = value; } catch (Exception ex) { Activity.ErrorData(ex, this, value); throw; } } }
        public Guid DocumentID { get { try { return _documentID; } catch (Exception ex) { Activity.ErrorData(ex, this); throw; } } set { try { _documentID = value; } catch (Exception ex) { Activity.ErrorData(ex, this, value); throw; } } }
        public string DocumentName { get { try { return _documentName; } catch (Exception ex) { Activity.ErrorData(ex, this); throw; } } set { try { _documentName = value; } catch (Exception ex) { Activity.ErrorData(ex, this, value); throw; } } }


        public static DocStoreEncodedFilename FromFilename(string filename)
        {
            string[] parts = null;
            Guid draroTecID = Guid.Empty;
            Guid documentID = Guid.Empty;
            string documentName = string.Empty;
            string escapedName = null;
            try
            {
                // The prefix is optional and is matched without regard to case; a null filename
                // passes this check and then throws at Split.
                if (IsServerFilename(filename))
                {
                    filename = filename.Substring(DocStoreEncodedFilename.SERVER_PREFIX.Length);
                }


                // RemoveEmptyEntries drops empty segments, so an empty escaped name yields only
                // two parts and the name stays string.Empty; segments past the third are ignored.
                parts = filename.Split(new char[] { DocStoreEncodedFilename.SPLIT_CHAR }, StringSplitOptions.RemoveEmptyEntries);
                draroTecID = Guid.Empty;
                documentID = Guid.Empty;
                documentName = string.Empty;

                if (parts.Length >= 1)
                {
                    // TryParse sets its out value to Guid.Empty on failure, so a malformed ID
                    // comes back as Guid.Empty rather than throwing.
                    Guid.TryParse(parts[0], out draroTecID);
                }
                if (parts.Length >= 2)
                {
                    Guid.TryParse(parts[1], out documentID);
                }
                if (parts.Length >= 3)
                {
                    escapedName = parts[2];
                    // Example: "/8456/" + g1 + SPLIT_CHAR + g2 + SPLIT_CHAR + "My%20Doc.txt"
                    // yields g1, g2 and "My Doc.txt".
                    documentName = string.IsNullOrEmpty(escapedName) ? escapedName :
                                   Uri.UnescapeDataString(escapedName);
                }

                return new DocStoreEncodedFilename(draroTecID, documentID, documentName);
            }
            catch (Exception ex)
            {

                Activity.ErrorData(ex, filename, parts, draroTecID, documentID, documentName, escapedName);
                throw;
            }

        }

        public static bool IsServerFilename(string filename)
        {
            try
            {
                if (string.IsNullOrEmpty(filename))
                {
                    return false;
                }
                else
                {
                    return filename.StartsWith(DocStoreEncodedFilename.SERVER_PREFIX, StringComparison.OrdinalIgnoreCase);
                }


            }
            catch (Exception ex)
            {
                Activity.ErrorData(ex, filename);
                throw;
            }
        }

        public string ToFilename()
        {
            string escapedDocumentname = "";
            try
            {
                // A null DocumentName makes EscapeDataString throw ArgumentNullException, which
                // the catch logs and rethrows.
                escapedDocumentname = Uri.EscapeDataString(this.DocumentName);

                // The GUIDs are written in their default hyphenated format, which Guid.TryParse
                // accepts, so FromFilename reads this output back into equal values.
                return String.Format("{0}{1}{2}{3}{4}{5}",

                        DocStoreEncodedFilename.SERVER_PREFIX,
                        this.DraroTecID.ToString(),
                        DocStoreEncodedFilename.SPLIT_CHAR,
                        this.DocumentID,
                        DocStoreEncodedFilename.SPLIT_CHAR,
                        escapedDocumentname);
            }
            catch (Exception ex)
            {
                Activity.ErrorData(ex, this, escapedDocumentname);
                throw;
            }
        }
    }
}
