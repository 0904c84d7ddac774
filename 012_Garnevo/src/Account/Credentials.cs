/*
 * Holds the account data for a licensing or sign-in exchange. Login, password bytes, installation
 * id and machine id are set only by the constructor and carry attributes that map each to its own
 * XML node, with the value as the node's content. Device name and secret are plain fields with get
 * and set methods. They carry no serialization attribute and can change after construction.
 */
using Garnevo.Utilities.WebRefs.SSO;
using Garnevo.Utilities.WebRefs.Licensing;

namespace Account
{
    public class Credentials
    {
        /// <summary>
        /// Null until SetDeviceName is called, like secret below.
        /// </summary>
        private string deviceName;
        private string secret;

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Login", AsTreeNode = true,
       ValueAsNodeContent = true)]
        public string Login { get; private set; }             //  login

        /// <summary>
        /// The constructor stores the caller's array reference, so later changes to that array show
        /// up here.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Password", AsTreeNode = true,
        ValueAsNodeContent = true)]
        public byte[] Password { get; private set; }         // password 

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "InstallationId", AsTreeNode = true,
         ValueAsNodeContent = true)]
        public int InstallationId { get; private set; }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "MachineId", AsTreeNode = true,
       ValueAsNodeContent = true)]
        public string MachineId { get; private set; }

        /// <summary>
        /// No argument is checked, so null login, password or machine id is stored as given.
        /// </summary>
        public Credentials(string login, byte[] password, int installationId, string machineId)
        {
            Login = login;
            Password = password;
            InstallationId = installationId;
            MachineId = machineId;
        }

        public string GetDeviceName()
        {
            return deviceName;
        }


        public void SetDeviceName(string value)
        {
            deviceName = value;
        }


        public string GetSecret()
        {
            return secret;
        }

        /// <summary>
        /// Replaces any earlier value, and null is accepted.
        /// </summary>
        public void SetSecret(string value)
        {
            secret = value;
        }

    }
}
