/*
 * Declares PointOffsetHelpers as a static class that has no members.
 */
namespace ___codefort
{
    static class 
        PointOffsetHelpers
    {
    }
}
