namespace BookPages
{
    /// <summary>
    /// One section of a staged job, weighted against the job's other sections.
    /// </summary>
    internal class BookSection
    {
        public BookSection(double weight)
        {
            Weight = weight;
        }

        public double Weight { get; }
    }
}
