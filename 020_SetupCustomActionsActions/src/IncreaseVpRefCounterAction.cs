/*
 * Raises a counter value under a machine-wide registry key during the install phase, for
 * Professional or Corporate editions newer than 2.2.10. Execute reads the value as text through
 * getRegistryValue, parses it, and writes the increment back through updateRegistryValue. The
 * counter is raised only while it is below 2.
 */
using System;
using Microsoft.Win32;

namespace SetupCustomActions.Actions
{
    class IncreaseVpRefCounterAction : ActionBase
    {
        private const string PdfCreatorRegistrySubKey = @"Software\PDFCreator";
        private const string ReferenceCounterParamName = "PublisherReferenceCount";

        public override bool EvaluateCondition()
        {
            return Info.CurrentVersion > new Version(2, 2, 10)
                && (Info.CurrentEdition == "Professional" || Info.CurrentEdition == "Corporate");
        }

        public override void Execute()
        {
            // The key is opened writable because the value is updated below. A null result means
            // the key is absent, and nothing is done.
            RegistryKey pdfCreatorRegKey = Registry
                .LocalMachine.OpenSubKey(PdfCreatorRegistrySubKey, true);

            if (pdfCreatorRegKey == null) return;

            string pdfCreaterInstallPath = getRegistryValue(pdfCreatorRegKey, ReferenceCounterParamName);
            int refCounter;
            // A missing value comes back as an empty string and fails to parse, as does any
            // non-numeric text, so both count as 0.
            if (!int.TryParse(pdfCreaterInstallPath, out refCounter)) 
                refCounter = 0;

            // This caps the counter at 2: 0 becomes 1, 1 becomes 2, and 2 or more is left
            // unchanged.
            if (refCounter > 1) return;

            refCounter++;

            updateRegistryValue(pdfCreatorRegKey,
                                ReferenceCounterParamName,
                                refCounter.ToString());
        }

        public override bool ActsInPhase(InstallationPhase phase)
        {
            return phase == InstallationPhase.INSTALL;
        }


        private static string getRegistryValue(RegistryKey key, string paramName)
        {
            object paramValue = key.GetValue(paramName);
            if (paramValue == null) return string.Empty;

            return paramValue.ToString();
        }

        private static void updateRegistryValue(RegistryKey key, string paramName, string valueToWrite)
        {
            // The existing value is converted to text whatever type it is stored as.
            string paramValue = Convert.ToString(key.GetValue(paramName));
            //Update only if new value differs from old one
            if (valueToWrite != paramValue)
                key.SetValue(paramName, valueToWrite);
        }
    }
}
