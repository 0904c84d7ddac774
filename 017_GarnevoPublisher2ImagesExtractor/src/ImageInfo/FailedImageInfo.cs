/*
 * Records an image that was not saved, identified by its index; Serialize yields the base flag
 * followed by the index, for example "False|3".
 */
namespace Garnevo.Publisher2.ImagesExtractor.ImageInfo {
    internal class FailedImageInfo : ImageInfoBase {
        private const string SerializeFormat = "{0}|{1}";
        public int ImageIndex { get; private set; }
        public FailedImageInfo(int imageIndex) : base(false) {
            ImageIndex = imageIndex;
        }

        public override string Serialize() {
            return string.Format(SerializeFormat, base.Serialize(), ImageIndex);
        }
    }
}
