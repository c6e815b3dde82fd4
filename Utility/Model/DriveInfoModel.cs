/*
 * Holds one drive's name with its available and total storage, all filled in together through the
 * constructor.
 */
namespace Utility.Model
{
    public class DriveInfoModel
    {
        public string DriveName { get; set; }
        public long AvailableStorage { get; set; }
        public long TotalStorage { get; set; }

        /// <summary>
        /// The only constructor, so each instance needs all three values; they are stored exactly
        /// as passed.
        /// </summary>
        public DriveInfoModel(string name, long availStorage, long totalStorage)
        {
            DriveName = name;
            AvailableStorage = availStorage;
            TotalStorage = totalStorage;
        }
    }
}
