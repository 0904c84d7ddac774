/*
 * Hands out rising integer ids from zero; Release rewinds the counter only when given the highest
 * id issued, and Reset starts over.
 */
namespace IdAllocation
{
    class IdAllocator
    {
        private int nextId;

        public IdAllocator()
        {
        }

        public int Allocate(int? intendedId = null)
        {
            // A requested id below the next free one is ignored: with nextId 5, Allocate(3)
            // returns 5.
            if (intendedId.HasValue && intendedId.Value >= this.nextId)
            {
                this.nextId = intendedId.Value + 1;
                return intendedId.Value;
            }

            return this.nextId++;
        }

        public void Release(int id)
        {
            if (id == this.nextId - 1)
                this.nextId = id;
        }

        public void Reset()
        {
            this.nextId = 0;
        }
    }
}
