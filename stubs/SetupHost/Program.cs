// Stand-in for the installer that hosts the setup custom actions of 020 (a short example host).
// It does the host's part and no more: for the phase given, it hands each action the product's
// details and runs those whose ActsInPhase and EvaluateCondition hold.
using System;
using System.Linq;
using SetupCustomActions;

namespace SetupHost
{
    static class Program
    {
        /// <summary>
        /// Arguments: phase, current version, current edition, product name, new company name.
        /// </summary>
        static void Main(string[] args)
        {
            var phase = (InstallationPhase)Enum.Parse(typeof(InstallationPhase), args[0], true);
            var info = new SetupInfo
            {
                CurrentVersion = new Version(args[1]),
                CurrentEdition = args[2],
                ProductName = args[3],
                NewCompanyName = args[4],
            };

            var actionTypes = typeof(ActionBase).Assembly.GetTypes()
                .Where(type => type.IsSubclassOf(typeof(ActionBase)) && !type.IsAbstract);
            foreach (var type in actionTypes)
            {
                var action = (ActionBase)Activator.CreateInstance(type);
                action.Info = info;
                if (!action.ActsInPhase(phase) || !action.EvaluateCondition()) continue;

                Console.WriteLine("Running " + type.Name);
                action.Execute();
            }
        }
    }
}
