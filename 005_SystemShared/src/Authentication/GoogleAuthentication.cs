/*
 * Keeps an integration account's OAuth2 access token current through Google's token endpoint.
 * Callers check TimeToRefresh, then call Refresh, which writes the new token and expiry back onto
 * the same IntegrationAccount.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RestSharp;

namespace SystemShared.Authentication
	{
	public class GoogleAuthentication : IOauthAuthenticator
		{
		private const string _clientId = "YOUR_CLIENT_ID";
		private const string _clientSecret = "YOUR_CLIENT_SECRET";
		public Entities.Admin.Classes.IntegrationAccount IntegrationAccount { get; set; }

		public GoogleAuthentication(Entities.Admin.Classes.IntegrationAccount account)
			{
			IntegrationAccount = account;
			}

		public bool TimeToRefresh()
			{
			// Compared in UTC, as Refresh stores it; a token exactly at its expiry still counts as
			// valid.
			return IntegrationAccount.TokenExpires < DateTime.UtcNow;
			}

		public object Refresh()
			{
			var client = new RestClient("https://oauth2.googleapis.com/token");
			var request = new RestRequest(Method.POST);
			request.AddParameter("client_id", _clientId);
			request.AddParameter("client_secret", _clientSecret);
			request.AddParameter("refresh_token", IntegrationAccount.RefreshToken);
			request.AddParameter("grant_type", "refresh_token");
			IRestResponse response = client.Execute(request);
			Dictionary<string, string> jsonResponse = JsonConvert.DeserializeObject<Dictionary<string, string>>(response.Content);
			// expires_in counts seconds from now: 3599 sets the expiry 3599 seconds after this
			// moment.
			IntegrationAccount.TokenExpires = DateTime.UtcNow.AddSeconds(int.Parse(jsonResponse["expires_in"]));
			IntegrationAccount.AccessToken = jsonResponse["access_token"];
			// A response without a new refresh token keeps the stored one.
			if (jsonResponse.TryGetValue("refresh_token", out string newRefreshToken) && !string.IsNullOrEmpty(newRefreshToken))
				IntegrationAccount.RefreshToken = newRefreshToken;
			return response;
			}
		}
	}
