/*
 * Pairs a value with an outcome: the one-argument constructor marks success, while the
 * two-argument one stores error text and marks failure but still keeps the data.
 */
namespace Gallery.Results
{
    internal class OperationResult<T>
    {
        public T Data { get; private set; }
        public string ErrorText { get; private set; }
        public bool Success { get; private set; }

        public OperationResult(T publicationInfo)
        {

            this.Data = publicationInfo;
            this.Success = true;
        }

        public OperationResult(T data, string errorText)
        {

            this.Data = data;
            this.ErrorText = errorText;
            this.Success = false;
        }
    }
}
