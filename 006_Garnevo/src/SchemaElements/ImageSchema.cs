namespace SchemaElements
{
    /// <summary>
    /// An image on a page of the content editor: an image file dropped on the editor
    /// (ContentEditorVM.HandleFileDrop), at the size of the image.
    /// </summary>
    internal class ImageSchema : SchemaElement
    {
        /// <summary>
        /// The image file.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "FilePath")]
        public string FilePath { get; set; }

        protected override SchemaElement CreateCopy()
        {
            return new ImageSchema { FilePath = FilePath };
        }
    }
}
