/*
 * Sets a default value under HKEY_CLASSES_ROOT for each extension in the map during the install
 * phase, for versions newer than 2.0.19. The key is created when it does not exist.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace SetupCustomActions.Actions
{
    class RegisterFileAssociationsAction : ActionBase
    {
        private const string DotSeparator = ".";
        private IDictionary<string, string> m_EntityNamesByExts = new Dictionary<string, string>();

        public RegisterFileAssociationsAction()
        {
            m_EntityNamesByExts.Add(".p2bp", "Book Project");
        }

        public override bool EvaluateCondition()
        {
            return Info.CurrentVersion > new System.Version(2, 0, 19);
        }

        public override void Execute()
        {
            foreach (var pair in m_EntityNamesByExts)
            {
                var regKey = Registry.ClassesRoot.OpenSubKey(pair.Key, true);
                if (regKey == null) regKey = Registry.ClassesRoot.CreateSubKey(pair.Key);
                
                string shortId = Info.ProductName + " " + Info.CurrentEdition;
                // Dots join the company, the product with its edition, and the entity name. For
                // example, company C, product P and edition E give "C.P E.Book Project".
                string longId = string.Format("{0}{1}{2}{1}{3}", Info.NewCompanyName, DotSeparator, shortId, pair.Value);
                
                // An empty value name sets the key's default value and overwrites any earlier one.
                regKey.SetValue(string.Empty, longId);
            }
        }

        public override bool ActsInPhase(InstallationPhase phase)
        {
            return phase == InstallationPhase.INSTALL;
        }
    }
}
