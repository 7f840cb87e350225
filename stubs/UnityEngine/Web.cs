// Stand-in for Unity's WWW and WWWForm: the request is made for real with HttpClient, in the background.
// A coroutine that yields a WWW waits while its keepWaiting is true; each frame it waits for the answer at most a
// frame's time of real time, so that game time runs no faster than the clock while an answer is due.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };

		volatile bool done;
		readonly Task sending;
		string errorText;
		string body;

		// With post data, a POST of it with the given headers; without, a GET.
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
			if (postData != null)
				request.Content = new ByteArrayContent(postData);
			if (headers != null)
			{
				foreach (KeyValuePair<string, string> h in headers)
				{
					if (request.Content != null && string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
						request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(h.Value);
					else if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
						request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
				}
			}
			sending = Task.Run(() => Send(request));
		}

		async Task Send(HttpRequestMessage request)
		{
			try
			{
				using (HttpResponseMessage response = await client.SendAsync(request))
				{
					body = await response.Content.ReadAsStringAsync();
					if (!response.IsSuccessStatusCode)
						errorText = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				errorText = e.Message;
				body = "";
			}
			finally
			{
				request.Dispose();
				done = true;
			}
		}

		public bool isDone { get { return done; } }

		// Null when the answer was 2xx, else what went wrong.
		public string error { get { return done ? errorText : null; } }

		public string text { get { return done ? body : ""; } }

		public bool keepWaiting
		{
			get
			{
				if (!done) sending.Wait(TimeSpan.FromSeconds(Engine.FrameSeconds));
				return !done;
			}
		}
	}

	public class WWWForm
	{
		readonly StringBuilder fields = new StringBuilder();

		// Kept: values the caller sets in it are sent too.
		public Dictionary<string, string> headers { get; } = new Dictionary<string, string>
		{
			{ "Content-Type", "application/x-www-form-urlencoded" }
		};

		public void AddField(string fieldName, string value)
		{
			if (fields.Length > 0)
				fields.Append('&');
			fields.Append(Uri.EscapeDataString(fieldName)).Append('=').Append(Uri.EscapeDataString(value ?? ""));
		}

		public byte[] data { get { return Encoding.UTF8.GetBytes(fields.ToString()); } }
	}
}
