namespace SetupCustomActions
{
    /// <summary>
    /// A custom action that the installer runs: in each phase for which ActsInPhase holds, it
    /// calls Execute when EvaluateCondition holds. The installer hands in Info first.
    /// </summary>
    public abstract class ActionBase
    {
        public SetupInfo Info { get; set; }

        public abstract bool EvaluateCondition();

        public abstract void Execute();

        public abstract bool ActsInPhase(InstallationPhase phase);
    }
}
