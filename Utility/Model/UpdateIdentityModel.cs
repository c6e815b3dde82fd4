/*
 * Identifies an update by a GUID held as a string together with an integer revision number.
 * Together the two values distinguish revisions of the same update.
 */
using System.ServiceModel;

namespace Utility.Model
{
    public class UpdateIdentityModel
    {
        private string updateGuid;
        private int revisionNumber;

        public string UpdateGuid
        {
             get
            {
                return updateGuid;
            }
            set
            {
                updateGuid = value;
            }
        }

        public int RevisionNumber
        {
             get
            {
                return revisionNumber;
            }
            set
            {
                revisionNumber = value;
            }
        }
    }
}
