/*
 * Receives the integer results of storage and coarse-location permission requests.
 */
namespace AppodealAds.Unity.Common
{
	public interface IPermissionGrantedListener
	{
		void writeExternalStorageResponse (int result);

		void accessCoarseLocationResponse (int result);
	}
}
