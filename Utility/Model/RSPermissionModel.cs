/*
 * Pairs a name, stored through the Name property inherited from IDModel, with one RSPermission
 * value. The constructor requires both, so no instance exists without them.
 */
using Utility.Enums;

namespace Utility.Model
{
    public class RSPermissionModel : IDModel 
    {
        private RSPermission rsPermission;

        public RSPermissionModel(string name, RSPermission _rsPermission)
        {
            this.Name = name;
            this.RSPermission = _rsPermission;
        }

        public RSPermission RSPermission
        {
             get
            {
                return rsPermission;
            }
            set
            {
                rsPermission = value;
            }
        }
    }
}
