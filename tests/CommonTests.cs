/*
 * Checks how TpiExceptionBase renders its report and how the shared serializer settings write
 * dates, with each test building its own objects.
 */
namespace TradePlatformIntegration.Core.Common.Tests {
	using System;
	using Newtonsoft.Json;
	using TradePlatformIntegration.Core.Common.Exceptions;
	using TradePlatformIntegration.Core.Common.Healpers;
	using Xunit;

	public class CommonTests {
		[Fact]
		public void ReportHoldsSetPartsAndInnerChainButNotContent() {
			var inner = new TimeoutException("No answer", new InvalidOperationException("Socket closed"));
			Action fail = () => throw new TpiExceptionBase("E42", "Order rejected", "http://localhost:5000/orders", "secret body", inner);
			var report = Assert.Throws<TpiExceptionBase>(fail).ToString();
			// Each labelled part and both nested inner messages must appear, so the report walks
			// the whole inner chain.
			foreach (var part in new[] { "Code: E42", "Message: Order rejected", "Uri: http://localhost:5000/orders", "StackTrace: ", "No answer", "Socket closed" }) {
				Assert.Contains(part, report);
			}
			Assert.DoesNotContain("secret body", report);
		}

		[Fact]
		public void ReportLeavesOutEmptyAndNullParts() {
			// An empty code and an unthrown exception with no uri leave only the message line,
			// ending in a newline.
			Assert.Equal("Message: Order rejected" + Environment.NewLine, new TpiExceptionBase("", "Order rejected").ToString());
		}

		[Fact]
		public void LocalTimeIsWrittenAsUtcWithMilliseconds() {
			// The local-kind value must be turned back to UTC before formatting, keeping its 250
			// milliseconds.
			var local = new DateTime(2026, 3, 1, 9, 30, 15, 250, DateTimeKind.Utc).ToLocalTime();
			Assert.Equal("\"2026-03-01T09:30:15.250Z\"", JsonConvert.SerializeObject(local, JsonSerializerSettingsHelper.GetJsonSerializerSettings()));
		}

		[Fact]
		public void ChangingOneSettingsObjectLeavesTheNextUntouched() {
			// Changing one returned object must not leak, so each call has to build fresh
			// settings.
			JsonSerializerSettingsHelper.GetJsonSerializerSettings().DateFormatString = "yyyy";
			Assert.Equal("yyyy-MM-ddTHH:mm:ss.fffZ", JsonSerializerSettingsHelper.GetJsonSerializerSettings().DateFormatString);
		}
	}
}
