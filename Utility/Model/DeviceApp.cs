#region NameSpace

using System;

using Utility.Enums;

#endregion

namespace Utility.Model
{
    /// <summary>
    /// Represent device apps required details
    /// </summary>
    [Serializable]
    public class DeviceApp : IEquatable<DeviceApp>
    {
        /// <summary>
        /// represent the name of the Device App
        /// </summary>
        public string Name;

        /// <summary>
        /// Represent the device app status
        /// </summary>
        public DeviceAppStatus Status;

        /// <summary>
        /// Represent the guid of the device app
        /// </summary>
        public string Id;

        /// <summary>
        /// Represent the device app version
        /// </summary>
        public string Version;

        /// <summary>
        /// Represent the device app icon
        /// </summary>
        public string AppIcon;

        /// <summary>
        /// Represent the device app type
        /// </summary>
        public int AppType;

        /// <summary>
        /// Represent the device app size
        /// </summary>
        public int AppSize;

        /// <summary>
        /// Represent the user name which is assigned 
        /// </summary>
        public string UserName;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceApp" /> class.
        /// </summary>
        public DeviceApp()
        {
            // Status is not set here and keeps the enum's zero value.
            Name = string.Empty;
            Id = string.Empty;
            Version = string.Empty;
            AppIcon = string.Empty;
            AppType = 0;
            AppSize = 0;
            UserName = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceApp" /> class by setting the specified parameters
        /// </summary>
        /// <param name="name">Represent Device App Name</param>
        /// <param name="status">Represent Device App Status</param>
        /// <param name="id">Represent the Device App guid</param>
        /// <param name="version">Represent the Device App Version</param>
        /// <param name="appType">Represent the Device App Type</param>
        /// <param name="appSize">Represent the Device App Size</param>
        /// <param name="userName">Represent the user name to which the user asigned currently</param>
        public DeviceApp(string name, DeviceAppStatus status, string id, string version, int appType, int appSize, string userName)
        {
            Name = name;
            Status = status;
            Id = id;
            Version = version;
            AppType = appType;
            AppSize = appSize;
            UserName = userName;
        }

        /// <summary>
        /// Check whether the deviceapp properties are equal or not
        /// </summary>
        /// <param name="app">instance of the deviceapp to check</param>
        /// <returns>true, if deviceapp properties are equal, otherwise false</returns>
        public bool Equals(DeviceApp app)
        {
            // The other app must have non-blank Name, Id and Version, or the result is false. An
            // app with any of these blank is never equal, even to itself. The compare is ordinal
            // and case-sensitive, and Status, type, size and user are ignored.
            return app != null &&
                !string.IsNullOrWhiteSpace(app.Name) &&
                !string.IsNullOrWhiteSpace(app.Id) &&
                !string.IsNullOrWhiteSpace(app.Version) && Name.Equals(app.Name) && Id.Equals(app.Id) && Version.Equals(app.Version);
        }

        /// <summary>
        /// Check whether the device app properties are equal or not
        /// </summary>
        /// <param name="app">instance of device app</param>
        /// <returns>true, if device app properties are equal, otherwise false</returns>
        public override bool Equals(object app)
        {
            bool isEqual = false;
            if (app != null)
            {
                // Anything that is not a DeviceApp, including null, returns false.
                if (app is DeviceApp)
                {
                    isEqual = Equals(app as DeviceApp);
                }
            }

            return isEqual;
        }

        /// <summary>
        /// Retrieve the hash code of the specified instance
        /// </summary>
        /// <returns>integer value</returns>
        public override int GetHashCode()
        {
            // Only Id is hashed. Equal apps always share an Id, so equal apps always get equal
            // hash codes.
            return Id.GetHashCode();
        }
    }
}
