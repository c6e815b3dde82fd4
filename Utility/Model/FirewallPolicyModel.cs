/*
 * Holds a firewall policy's enabled flag, an integer mode and a list of domain names.
 */
using System.Collections.Generic;

namespace Utility.Model
{
    public class FirewallPolicyModel
    {
        public bool PolicyEnabled { get; set; }
        public int IsBlacklist { get; set; }
        /// <summary>
        /// Null until assigned, so readers must allow for a missing list.
        /// </summary>
        public List<string> DomainNames { get; set; }

    }
}
