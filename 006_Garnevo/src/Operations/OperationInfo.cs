/*
 * Holds one registry result: a scope name, an operation kind and how many times that pair was
 * recorded, with the name exposed through methods.
 */
using OperationTypes;

namespace Operations
{
    public class OperationInfo
    {
        private string _name;
        private OperationKind _operationType;
        private int _count;

        public string GetName() => _name;

        public void SetName(string name) => _name = name;

        public OperationKind OperationType
        {
            get => _operationType;
            set => _operationType = value;
        }

        public int Count
        {
            get => _count;
            set => _count = value;
        }
    }
}
