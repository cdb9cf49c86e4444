/*
 * These tests check how start-up loads its settings. When the download fails, or the server
 * answers with something other than XML, the bundled file is read instead. A malformed number
 * stops the start, and decimals still parse under a culture that uses a comma.
 */
using System.Globalization;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class StartTests : GameTest {
	[Fact]
	public void StartReadsTheBundledSettingsThenOpensGamePlayKeepingTheAdsObject () {
		StartGame ();
		// The real download fails, so the bundled file is opened instead.
		Assert.Contains ("WWW Error", Printed);
		Assert.Contains ("local file open", Printed);
		Assert.Equal ("cb-app-id", Constants.chartbhoostAppID);
		Assert.Equal ("admob-interstitial-id", Constants.admobIntersitialId);
		Assert.Equal (1f, Constants.adVersion);
		Assert.Equal ("2", Constants.fOnGameoverChartbhoost);
		Assert.Equal (1f, Constants.bOnGameoverShowAfterCount);
		Assert.Equal ("2", Constants.moreScreensPlayhaven);
		Assert.StartsWith ("I kept the ball up", Constants.shareTwitter);
		Assert.Equal (10, Constants.secondBallTime);
		Assert.NotNull (GameObject.Find ("Char"));
		Assert.Equal ("IOS_StoreKitManager", UI.name);
		Assert.NotNull (UI.GetComponent<AdManager> ());
	}

	[Fact]
	public void ARateThatIsNotANumberStopsTheStartBeforeGamePlay () {
		// Replaces the first real value of 1 with a word, so parsing fails.
		OpenMain (Settings ("<real>1</real>", "<real>often</real>"));
		RunUntil (() => Printed.Contains ("FormatException"));
		// After the exception, a further second of frames must still leave Main loaded and no UI
		// object created.
		Engine.Run (1);
		Assert.Equal ("Main", Application.loadedLevelName);
		Assert.Null (UI);
	}

	// A network that answers every request with its sign-in page.
	class SignInPage : HttpMessageHandler {
		/// <summary>
		/// Each request gets a success response whose body is HTML, not settings XML.
		/// </summary>
		protected override Task<HttpResponseMessage> SendAsync (HttpRequestMessage request, CancellationToken cancel) {
			return Task.FromResult (new HttpResponseMessage { Content = new StringContent ("<html><body>Sign in to use this network") });
		}
	}

	[Fact]
	public void AServerAnswerThatIsNotXmlFallsBackToTheBundledSettings () {
		var network = WWW.http;
		// The client is static and shared, so it is restored in finally for the tests that follow.
		WWW.http = new HttpClient (new SignInPage ());
		try {
			StartGame ();
		} finally { WWW.http = network; }
		Assert.Contains ("WWW Ok", Printed);
		Assert.Contains ("local file open", Printed);
	}

	[Fact]
	public void DecimalsReadTheSameWhereACommaIsTheDecimalSign () {
		// A culture with a comma decimal and dot grouping; "1.5" must still read as 1.5 rather
		// than fail or become 15.
		var culture = (CultureInfo)CultureInfo.InvariantCulture.Clone ();
		culture.NumberFormat.NumberDecimalSeparator = ",";
		culture.NumberFormat.NumberGroupSeparator = ".";
		var before = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = culture;
		try {
			StartGame (Settings ("<real>1.0</real>", "<real>1.5</real>"));
		} finally { CultureInfo.CurrentCulture = before; }
		Assert.Equal (1.5f, Constants.adVersion);
	}
}
