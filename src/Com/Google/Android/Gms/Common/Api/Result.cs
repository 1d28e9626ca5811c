/*
 * Declares a result that exposes a Status, and a generic callback that receives such a result.
 */
using UnityEngine;

namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result {

		Status getStatus ();
	}
}

namespace Com.Google.Android.Gms.Common.Api
{
	public interface ResultCallback<R> where R : Com.Google.Android.Gms.Common.Api.Result
	{
		void onResult (R arg_Result_1);
	}
}
