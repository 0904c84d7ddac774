/*
 * OperationBase subclass declaring no members; it has only the default constructor.
 */
using ___codefort;
internal class SetupStep : OperationBase
{
}
