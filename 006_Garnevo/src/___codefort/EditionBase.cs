/*
 * Abstract filter base that records an edition name. The constructor copies Globals.EditionName
 * into both the serialized Edition value and a separate createdEdition field.
 */
using Garnevo.Publisher2;
using Garnevo.Utilities.XmlSerialization;

namespace ___codefort
{
    internal abstract partial class EditionBase : FilterBase
    {
        #region "Properties" 
        [ReflectionSerializationBase.SerializeNodeFieldAttribute(NodeFieldName = "Edition")]
        public string Edition
        {
            get
            {
                return edition;
            }
            // Protected, so only derived classes can change Edition after construction.
            protected set
            {
                edition = value;
            }
        }
        #endregion

        #region Constructors
        protected EditionBase()
        {
            Edition = Garnevo.Publisher2.Globals.EditionName;
            // Set directly on the field, so later changes through the Edition setter leave this
            // value as it was at construction.
            createdEdition = Garnevo.Publisher2.Globals.EditionName;
        }
        #endregion
        private string edition;
        private string createdEdition;
    }
}
