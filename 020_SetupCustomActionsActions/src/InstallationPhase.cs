namespace SetupCustomActions
{
    public enum InstallationPhase
    {
        INSTALL
    }
}
