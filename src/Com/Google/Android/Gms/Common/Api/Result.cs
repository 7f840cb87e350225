/*
 * Contract for an API result whose outcome is read through getStatus().
 */
namespace Com.Google.Android.Gms.Common.Api {
public interface Result {
  global::Com.Google.Android.Gms.Common.Api.Status getStatus();
}
}
