/*
 * Throws an exception built from the first three arguments, prints its report and content, then
 * writes the fourth argument as a date through the shared JSON settings.
 */
namespace TradePlatformIntegration.Core.Common.Example {
	using System;
	using Newtonsoft.Json;
	using TradePlatformIntegration.Core.Common.Exceptions;
	using TradePlatformIntegration.Core.Common.Healpers;

	// Usage: code message uri date-time
	public static class Program {
		public static void Main(string[] args) {
			try {
				var inner = new TimeoutException("No answer in 30 s", new InvalidOperationException("Connection closed"));
				// Missing arguments raise IndexOutOfRangeException, which this catch does not
				// handle.
				throw new TpiExceptionBase(args[0], args[1], args[2], "{\"status\":\"rejected\"}", inner);
			} catch (TpiExceptionBase error) {
				Console.Write(error);
				Console.WriteLine("Content: " + error.Content);
			}
			var time = DateTime.Parse(args[3]);
			Console.WriteLine(JsonConvert.SerializeObject(time, JsonSerializerSettingsHelper.GetJsonSerializerSettings()));
		}
	}
}
