/*
 * Carries an error code, request URI and response content alongside the message. Every shorter
 * constructor forwards to the five-argument one, passing null for what it omits, so that one
 * constructor sets the properties and hands the message and inner exception to Exception. ToString
 * turns an instance and its inner exceptions into a multi-line report.
 */
namespace TradePlatformIntegration.Core.Common.Exceptions {
	using System;
	using System.Text;

	public class TpiExceptionBase : Exception {
		public string                        Code { get; set; }
		public string                        Uri { get; set; }
		public string                        Content { get; set; }

		public TpiExceptionBase(string code, string message) : this(code, message, null, null, null) { }
		public TpiExceptionBase(string code, string message, Exception innerException) : this(code, message, null, null, innerException) { }
		public TpiExceptionBase(string code, string message, string uri) : this(code, message, uri, null, null) { }
		public TpiExceptionBase(string code, string message, string uri, Exception innerException) : this(code, message, uri, null, innerException) { }
		public TpiExceptionBase(string code, string message, string uri, string content) : this(code, message, uri, content, null) { }
		public TpiExceptionBase(string code, string message, string uri, string content, Exception innerException) : base(message, innerException) {
			Code    = code;
			Uri     = uri;
			Content = content;
		}

		public override string ToString() {
			var result = new StringBuilder();
			// Each field gets a labelled line only when non-empty, so a null Uri adds nothing.
			if (!string.IsNullOrEmpty(Code)) { result.AppendLine("Code: " + Code); }
			if (!string.IsNullOrEmpty(Message)) { result.AppendLine("Message: " + Message); }
			if (!string.IsNullOrEmpty(Uri)) { result.AppendLine("Uri: " + Uri); }
			if (!string.IsNullOrEmpty(StackTrace)) { result.AppendLine("StackTrace: " + StackTrace); }

			// Walks the whole inner chain: A wrapping B wrapping C prints B then C, each as
			// message and stack trace only.
			for (var e = InnerException; e != null; e = e.InnerException) {
				result.AppendLine("----------------Inner Exception--------------------");
				result.AppendLine(e.Message);
				result.AppendLine(e.StackTrace);
			}

			return result.ToString();
		}
	}
}
