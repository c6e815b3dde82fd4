using System;
using System.Xml.Serialization;

namespace Utility.Model
{
    /// <summary>
    /// XmlRoot gives the root element the name DataUsagePolicy whatever the class is called.
    /// </summary>
    [Serializable]
    [XmlRoot("DataUsagePolicy")]
    public class DataUsagePolicyModel
    {
        /// <summary>
        /// flag to check default or not
        /// </summary>
        private bool mIsDefault;

        /// <summary>
        /// mobile policy
        /// </summary>
        private MobilePolicyModel mMobilePolicy;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataUsagePolicyModel" /> class.
        /// </summary>
        public DataUsagePolicyModel()
        {
            // XmlSerializer runs this constructor first, so a document that leaves out these
            // elements yields IsDefault true and a non-null MobilePolicy.
            IsDefault = true;
            MobilePolicy = new MobilePolicyModel();
        }

        /// <summary>
        /// Gets or sets a value indicating whether default or not.
        /// </summary>
        public bool IsDefault
        {
            get
            {
                return mIsDefault;
            }

            set
            {
                mIsDefault = value;
            }
        }

        /// <summary>
        /// Gets or sets the mobile policy.
        /// </summary>
        public MobilePolicyModel MobilePolicy
        {
            get
            {
                return mMobilePolicy;
            }

            set
            {
                mMobilePolicy = value;
            }
        }
    }
}
