// Stand-in for the outside HTTP library (namespace HTTP) that __main_getimage uses: a small
// replacement written from its callers, handing the work on to System.Net.WebRequest.
namespace HTTP {
	using System.IO;

	public class WebRequest {
		private readonly System.Net.WebRequest request;

		public WebRequest(string url) {
			request = System.Net.WebRequest.Create(url);
		}

		// In milliseconds.
		public int TimeOut {
			get { return request.Timeout; }
			set { request.Timeout = value; }
		}

		public object GetResponse() {
			return request.GetResponse();
		}
	}

	public class WebResponse {
		private System.Net.WebResponse response;

		// Takes what WebRequest.GetResponse gave.
		public object Value {
			get { return response; }
			set { response = (System.Net.WebResponse)value; }
		}

		public Stream GetStream() {
			return response.GetResponseStream();
		}

		public void Close() {
			response.Close();
		}
	}
}
