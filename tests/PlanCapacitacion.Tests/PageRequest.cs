/*
 * Runs one page request in process and records what comes back. The public Run and Upload build
 * the request body, and the private Run wraps this worker request in an HttpContext, asks
 * GXHttpHandlerFactory for the page's handler and processes it. System.Web reads the request
 * through the Get overrides and writes the response through the Send overrides, which fill the
 * status, the header map and the output stream. Body, Text, Bytes, Status and Header read those
 * results once Run has returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using GeneXus.Http;
using Xunit;

namespace PlanCapacitacion.Tests
{
	// One request to a page through the stand-in's handler factory, outside a web server.
	public class PageRequest : HttpWorkerRequest
	{
		readonly string page, query, method, contentType, cookie;
		readonly byte[] body;
		/// <summary>
		/// Collects every byte the page sends. Body and Bytes copy it out with ToArray, so they can
		/// be read any number of times.
		/// </summary>
		readonly MemoryStream output = new MemoryStream();
		int status = 200;
		/// <summary>
		/// Case-insensitive, so Header("content-type") finds a header sent as Content-Type. A
		/// header sent twice keeps its last value, and Header returns "" for one never sent.
		/// </summary>
		readonly Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		PageRequest(string page, string query, byte[] body, string contentType, string cookie)
		{
			this.page = page;
			// An absent query becomes "" so GetRawUrl can test its length. An absent body becomes
			// an empty array, so GetPreloadedEntityBody never returns null.
			this.query = query ?? "";
			this.body = body ?? new byte[0];
			this.contentType = contentType;
			this.cookie = cookie;
			// The method is derived, not passed: a null body means GET, and any body, even an
			// empty one, means POST, which also decides whether content headers are reported.
			method = body == null ? "GET" : "POST";
		}

		public string Body => Encoding.UTF8.GetString(output.ToArray());
		/// <summary>
		/// Text is Body with HTML entities decoded, so "P&amp;#225;gina" compares equal to
		/// "Página".
		/// </summary>
		public string Text => HttpUtility.HtmlDecode(Body);
		public byte[] Bytes => output.ToArray();
		public int Status => status;
		public string Header(string name) => headers.TryGetValue(name, out string v) ? v : "";

		public static PageRequest Run(string page, string query, string form = null, string cookie = null)
		{
			// A null form sends a GET; otherwise the form, already urlencoded by the caller, is
			// posted as UTF-8. The content type is passed either way but only reported for a POST.
			return Run(page, query, form == null ? null : Encoding.UTF8.GetBytes(form), "application/x-www-form-urlencoded", cookie);
		}

		// A multipart post of one file (field name, file name, content) and plain fields.
		public static PageRequest Upload(string page, string query, string field, string fileName, byte[] content, params string[] pairs)
		{
			// The GUID makes it unlikely that the boundary text appears inside the file content.
			string boundary = "----PageRequest" + Guid.NewGuid().ToString("N");
			var ms = new MemoryStream();
			void Write(string s) { byte[] b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); }
			// pairs alternates name and value, so an odd count throws on pairs[i + 1].
			for (int i = 0; i < pairs.Length; i += 2)
				Write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + pairs[i] + "\"\r\n\r\n" + pairs[i + 1] + "\r\n");
			Write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
			ms.Write(content, 0, content.Length);
			// The closing boundary ends with "--", which marks the end of the multipart body.
			Write("\r\n--" + boundary + "--\r\n");
			return Run(page, query, ms.ToArray(), "multipart/form-data; boundary=" + boundary, null);
		}

		static PageRequest Run(string page, string query, byte[] body, string contentType, string cookie)
		{
			var wr = new PageRequest(page, query, body, contentType, cookie);
			Assert.NotNull(typeof(GeneXus.Programs.tplanlicencia).Assembly); // loaded, so the factory finds the pages
			var context = new HttpContext(wr);
			// The factory picks the page class from the path "/" + page and is told the derived
			// method.
			IHttpHandler handler = new GXHttpHandlerFactory().GetHandler(context, wr.method, "/" + page, page);
			handler.ProcessRequest(context);
			// Flush pushes the response System.Web has buffered through SendResponseFromMemory, so
			// output holds the full page when Run returns.
			context.Response.Flush();
			return wr;
		}

		public override string GetUriPath() => "/" + page;
		public override string GetQueryString() => query;
		public override string GetRawUrl() => "/" + page + (query.Length > 0 ? "?" + query : "");
		public override string GetHttpVerbName() => method;
		public override string GetHttpVersion() => "HTTP/1.0";
		public override string GetRemoteAddress() => "127.0.0.1";
		public override int GetRemotePort() => 0;
		public override string GetLocalAddress() => "127.0.0.1";
		public override int GetLocalPort() => 80;
		public override string GetServerName() => "localhost";
		public override string GetFilePath() => "/" + page;
		public override string GetFilePathTranslated() => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, page);
		public override string GetAppPath() => "/";
		public override string GetAppPathTranslated() => AppDomain.CurrentDomain.BaseDirectory;
		public override byte[] GetPreloadedEntityBody() => body;
		/// <summary>
		/// Since the whole body is declared preloaded, ReadEntityBody has nothing more to supply
		/// and returns 0.
		/// </summary>
		public override bool IsEntireEntityBodyIsPreloaded() => true;
		public override int ReadEntityBody(byte[] buffer, int size) => 0;

		public override string GetKnownRequestHeader(int index)
		{
			switch (index)
			{
				// Content headers exist only for a POST; a GET reports none.
				case HeaderContentType: return method == "POST" ? contentType : null;
				case HeaderContentLength: return method == "POST" ? body.Length.ToString() : null;
				case HeaderHost: return "localhost";
				// A null cookie means the request carries no Cookie header.
				case HeaderCookie: return cookie;
				default: return null;
			}
		}

		public override void SendStatus(int statusCode, string statusDescription) => status = statusCode;
		/// <summary>
		/// Known headers are stored under their standard name, so known and unknown headers share
		/// one map.
		/// </summary>
		public override void SendKnownResponseHeader(int index, string value) => headers[GetKnownResponseHeaderName(index)] = value;
		public override void SendUnknownResponseHeader(string name, string value) => headers[name] = value;
		public override void SendResponseFromMemory(byte[] data, int length) => output.Write(data, 0, length);
		public override void SendResponseFromFile(string filename, long offset, long length)
		{
			using (var f = File.OpenRead(filename))
			{
				f.Seek(offset, SeekOrigin.Begin);
				// A negative length means from offset to the end of the file: a 100-byte file with
				// offset 40 and length -1 reads 60 bytes. Only what a single Read returns is
				// written.
				byte[] b = new byte[length < 0 ? f.Length - offset : length];
				int n = f.Read(b, 0, b.Length);
				output.Write(b, 0, n);
			}
		}
		/// <summary>
		/// Sending a file by handle is rejected with NotSupportedException.
		/// </summary>
		public override void SendResponseFromFile(IntPtr handle, long offset, long length) => throw new NotSupportedException();
		public override void FlushResponse(bool finalFlush) { }
		public override void EndOfRequest() { }
	}
}
