/*
 * Callback that receives one result; the constraint guarantees that result exposes getStatus().
 */
namespace Com.Google.Android.Gms.Common.Api {
public interface ResultCallback<R> where R : global::Com.Google.Android.Gms.Common.Api.Result {
  void onResult(R arg_Result_1);
}
}
