internal class SetupStep : OperationBase
{
}
