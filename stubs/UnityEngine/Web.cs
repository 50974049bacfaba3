// Stand-in for the Unity engine: WWW and WWWForm. file:// URLs read the file; http(s) URLs make the
// request in the background. The setting WWW_REDIRECT (e.g. http://127.0.0.1:8091) replaces the
// scheme, host and port of every http(s) URL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		internal readonly List<Tuple<string, byte[], string, string>> files = new List<Tuple<string, byte[], string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
		}

		public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
		{
			files.Add(Tuple.Create(fieldName, contents, fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream"));
		}

		internal HttpContent Content()
		{
			// Always multipart here, even with no files, while Unity's WWWForm sends a form
			// without binary data URL-encoded.
			MultipartFormDataContent content = new MultipartFormDataContent();
			foreach (KeyValuePair<string, string> f in fields)
				content.Add(new StringContent(f.Value, Encoding.UTF8), f.Key);
			foreach (Tuple<string, byte[], string, string> f in files)
			{
				ByteArrayContent part = new ByteArrayContent(f.Item2);
				part.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(f.Item4);
				content.Add(part, f.Item1, f.Item3);
			}
			return content;
		}
	}

	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient client = new HttpClient();

		readonly string address;
		volatile bool done;
		string failure;
		byte[] data = new byte[0];

		public WWW(string url) : this(url, null)
		{
		}

		public WWW(string url, WWWForm form)
		{
			address = url;
			if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
				ReadFile(url);
			else if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
				Task.Run(() => Request(url, form));
			else
			{
				failure = "unsupported URL " + url;
				done = true;
			}
		}

		public string url
		{
			get { return address; }
		}

		public bool isDone
		{
			get { return done; }
		}

		public override bool keepWaiting
		{
			get { return !done; }
		}

		// null when the request worked, otherwise what went wrong.
		public string error
		{
			get { return done ? failure : null; }
		}

		public byte[] bytes
		{
			get { return done ? data : new byte[0]; }
		}

		public string text
		{
			get
			{
				byte[] b = bytes;
				int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(b, skip, b.Length - skip);
			}
		}

		// Images are not decoded: every access gives a new blank texture.
		public Texture2D texture
		{
			get { return new Texture2D(Texture2D.BlankSize, Texture2D.BlankSize); }
		}

		public void Dispose()
		{
			// Only empties the data; a request still running is not stopped and may fill it again,
			// whereas Unity's Dispose aborts an unfinished download.
			data = new byte[0];
		}

		void ReadFile(string url)
		{
			string path = url.Substring("file://".Length);
			while (path.StartsWith("//"))
				path = path.Substring(1);
			if (!File.Exists(path) && path.Contains("%"))
				path = Uri.UnescapeDataString(path);
			try
			{
				data = File.ReadAllBytes(path);
			}
			catch (Exception e)
			{
				failure = "Couldn't open file " + path + ": " + e.Message;
			}
			done = true;
		}

		static string Redirect(string url)
		{
			string target = Environment.GetEnvironmentVariable("WWW_REDIRECT");
			if (string.IsNullOrEmpty(target))
				return url;
			Uri to = new Uri(target);
			UriBuilder b = new UriBuilder(url);
			b.Scheme = to.Scheme;
			b.Host = to.Host;
			b.Port = to.Port;
			return b.Uri.AbsoluteUri;
		}

		async Task Request(string url, WWWForm form)
		{
			try
			{
				string target = Redirect(url);
				HttpResponseMessage response = form == null
					? await client.GetAsync(target)
					: await client.PostAsync(target, form.Content());
				data = await response.Content.ReadAsByteArrayAsync();
				if (!response.IsSuccessStatusCode)
					failure = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				failure = e.InnerException != null ? e.InnerException.Message : e.Message;
			}
			done = true;
		}
	}
}
