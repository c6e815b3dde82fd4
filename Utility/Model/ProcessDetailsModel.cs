/*
 * Holds one process's name, package, type, numeric process id and string user id as a serializable
 * value object. Each public property reads and writes its own private backing field, and the
 * constructor fills all five fields through those properties.
 */
using Utility.Enums;

namespace Utility.Model
{
    [System.Serializable()]
    public class ProcessDetailsModel 
    {
        private int processId;
        private string userId;
        private string processName;
        private string package;
        private string processType;

        /// <summary>
        /// The arguments come in the order name, package, type, pid, uid, which is not the order
        /// the fields are declared in. Callers passing positional strings must follow this
        /// signature, because three of the parameters are strings and a swapped pair would still
        /// compile.
        /// </summary>
        public ProcessDetailsModel(string _name, string _packageName, string _type, int _pid, string _uid)
        {
            this.pid = _pid;
            this.uid = _uid;
            this.name = _name;
            this.packageName = _packageName;
            this.type = _type;
        }

        public int pid
        {
            get
            {
                return processId;
            }
            set
            {
                processId = value;
            }
        }

        public string uid
        {
            get
            {
                return userId;
            }
            set
            {
                userId = value;
            }
        }
        
        public string name
        {
             get
            {
                return processName;
            }
            set
            {
                processName = value;
            }
        }

        public string packageName
        {
             get
            {
                return package;
            }
            set
            {
                package = value;
            }
        }

        public string type
        {
             get
            {
                return processType;
            }
            set
            {
                processType = value;
            }
        }
    }
}
