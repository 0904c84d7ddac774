/*
 * Declares ContentTypeRegistry, a ContentTypeBase subclass with a private nested ContentTypeNames
 * class.
 */
namespace ___codefort
{

    internal class ContentTypeRegistry : ContentTypeBase
        
    {
        private class ContentTypeNames
        {
        }
    }
}
