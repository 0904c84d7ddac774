/*
 * Declares stepping through a set of tree nodes one at a time.
 */
namespace Garnevo.Utilities.XmlSerialization.TreeSerializationBase {
	public interface ITreeNodeEnumerator {
		bool GotoNext();
	}
}
