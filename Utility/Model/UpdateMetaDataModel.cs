/*
 * Wraps a list of MetadataInfoModel entries for an update. The list stays null until it is
 * assigned.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace Utility.Model
{
    public class UpdateMetaDataModel
    {
        private List<MetadataInfoModel> updateMetadataList;

        public List<MetadataInfoModel> UpdateMetadataList
        {
             get
            {
                return updateMetadataList;
            }
            set
            {
                updateMetadataList = value;
            }
        }
    }
}
