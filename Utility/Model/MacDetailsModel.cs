/*
 * Pairs a MAC address string with its adapter name and interface type, all set through the one
 * constructor.
 */
using Utility.Enums;

namespace Utility.Model
{
    public class MacDetailsModel
    {
        /// <summary>
        /// No parameterless constructor exists, so every instance starts with all three values,
        /// though the setters allow later changes.
        /// </summary>
        public MacDetailsModel(string _macAddress ,string _adapterName, InterfaceType _interfaceType)
        {
            MacAddress = _macAddress;
            AdapterName = _adapterName;
            InterfaceType = _interfaceType;
        }

        public string MacAddress { get; set; }
        public string AdapterName { get; set; }
        public InterfaceType InterfaceType { get; set; }
    }
}
