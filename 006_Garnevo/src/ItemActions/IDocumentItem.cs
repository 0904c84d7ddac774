/*
 * Actions on a document item, most of them paired as a Can check and its matching call, such as
 * CanOpen with Open or CanDelete with Delete. IsLocked pairs with Unlock. The collection checks
 * and calls each take an integer, and ApplyPermission's bool defaults to false.
 */
using UserAccounts;
using Media3;

namespace ItemActions;

internal interface IDocumentItem
{
	UserAccount GetThumbnail(int p0);

	void ApplyPermission(MediaItem p0, bool p1 = false);

	bool CanOpen();

	void Open();

	bool CanRename();

	void Rename();

	bool CanDownload();

	void Download();

	bool CanShare();

	void Share();

	bool CanMove();

	void Move();

	bool CanDelete();

	void Delete();

	bool CanRestore();

	void Restore();

	bool CanEdit();

	void Edit();

	bool CanEditAccessMode();

	void EditAccessMode();

	bool IsLocked();

	void Unlock();

	bool CanAddToCollection(int p0);

	void AddToCollection(int collectionId);

	bool CanRemoveFromCollection(int p0);

	void RemoveFromCollection(int p0);
}
