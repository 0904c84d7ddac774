namespace UserInfoModels
{
    using Garnevo.Utilities.XmlSerialization;

    /// <summary>
    /// Base class holding the user's information.
    /// </summary>
    public abstract class UserInfoBase
    {
        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        [ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "UserName")]
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>
        /// The email.
        /// </value>
        [ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "UserEmail")]
        public string UserEmail { get; set; }

        /// <summary>
        /// Gets or sets the user comment.
        /// </summary>
        /// <value>
        /// The user comment.
        /// </value>
        [ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "UserComment")]
        public string UserComment { get; set; }
    }
}
