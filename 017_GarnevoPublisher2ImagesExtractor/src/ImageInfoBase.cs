/*
 * Base type for per-image results; Serialize emits the extracted flag as "True" or "False", and
 * subclasses put it first in their own lines.
 */
namespace Garnevo.Publisher2.ImagesExtractor {
    internal abstract class ImageInfoBase {
        public bool IsExtracted { get; private set; }
        protected ImageInfoBase(bool extracted) {
            IsExtracted = extracted;
        }

        public virtual string Serialize() {
            return IsExtracted.ToString();
        }
    }
}
