/*
 * Turns an account-info response into SharedAccess license information.
 */
namespace App.Licensing
{
	internal interface ILicenseChecker
	{
		global::Sharing.Permissions.SharedAccess GetLicenseInfo(Garnevo.Utilities.WebRefs.Publ.AccountInfoResponse response);
	}
}
